/*
 * Shows a MessageStream as a tree of its encoded text, decoded text, headers, non-MIME text,
 * simple and complex parts (complex parts recursively) and attachments, which are written to temp
 * files. Selecting a node copies its Tag string into the text box and picks a caption by matching
 * the node's label. Double-clicking an attachment node starts the file whose path is cut back out
 * of that label. DeleteTempFiles, TreeView_DoubleClick and TreeView_AfterSelect all parse the
 * label formats built in AddParts, so label wording must stay in step with them. FillTree rebuilds
 * the tree on load and after File|Open, deleting the previous temp files first; closing the form
 * deletes them too.
 */
namespace Briderix.PowerTCP.SecureMail
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Resources;
	using System.Windows.Forms;

	/// <summary>
	/// .NET MessageStream Viewer Form
	/// </summary>
	public class MessageExplorerForm : Form
	{
		#region Member Variables
		// Form controls and logic:
		private TreeView TreeView;
		private TextBox TextView;
		private MainMenu MainMenu;
		private MenuItem MenuFile;
		private MenuItem MenuFileOpen;
		private MenuItem MenuFileSave;
		private MenuItem MenuFileExit;
		private Label LabelView;
		private OpenFileDialog OpenFileDialog;
		private SaveFileDialog SaveFileDialog;
		// Additional private member variables:
		private MessageStream	m_Message;
		private MenuItem MenuSeparator;
		// Required Designer variable (provides support for Visual Designer):
		private System.ComponentModel.Container components = null;
		#endregion
		
		/// <summary>
		/// Constructor for the new Form
		/// </summary>
		public MessageExplorerForm(MessageStream Message)
		{
			// Perform Form initialization tasks, including the Designer-generated
			// components and methods:
			InitializeComponent();

			// Store the message to be displayed:
			m_Message = Message;
		}

		/// <summary>
		/// Clean-up code that is called when the Form is being destroyed
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null) 
					components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer Generated Code
		/// <summary>
		/// This method creates the Form (window) and the UI child controls, 
		/// initializes them with the proper settings and layout, creates the 
		/// Menus and their handlers, etc.
		/// </summary>
		#pragma warning disable 414, 3021
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageExplorerForm));
			this.TreeView = new System.Windows.Forms.TreeView();
			this.TextView = new System.Windows.Forms.TextBox();
			this.MainMenu = new System.Windows.Forms.MainMenu();
			this.MenuFile = new System.Windows.Forms.MenuItem();
			this.MenuFileOpen = new System.Windows.Forms.MenuItem();
			this.MenuFileSave = new System.Windows.Forms.MenuItem();
			this.MenuSeparator = new System.Windows.Forms.MenuItem();
			this.MenuFileExit = new System.Windows.Forms.MenuItem();
			this.LabelView = new System.Windows.Forms.Label();
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// TreeView
			// 
			this.TreeView.Dock = System.Windows.Forms.DockStyle.Top;
			this.TreeView.ImageIndex = -1;
			this.TreeView.Name = "TreeView";
			this.TreeView.SelectedImageIndex = -1;
			this.TreeView.Size = new System.Drawing.Size(584, 150);
			this.TreeView.TabIndex = 0;
			this.TreeView.DoubleClick += new EventHandler(this.TreeView_DoubleClick);
			this.TreeView.AfterSelect += new TreeViewEventHandler(this.TreeView_AfterSelect);
			// 
			// TextView
			// 
			this.TextView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TextView.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TextView.Location = new System.Drawing.Point(0, 180);
			this.TextView.Multiline = true;
			this.TextView.Name = "TextView";
			this.TextView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextView.Size = new System.Drawing.Size(584, 231);
			this.TextView.TabIndex = 1;
			this.TextView.Text = "";
			// 
			// MainMenu
			// 
			this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.MenuFile});
			// 
			// MenuFile
			// 
			this.MenuFile.Index = 0;
			this.MenuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.MenuFileOpen,
				this.MenuFileSave,
				this.MenuSeparator,
				this.MenuFileExit});
			this.MenuFile.Text = "File";
			// 
			// MenuFileOpen
			// 
			this.MenuFileOpen.Index = 0;
			this.MenuFileOpen.Text = "&Open ...";
			this.MenuFileOpen.Click += new EventHandler(this.MenuFileOpen_Click);
			// 
			// MenuFileSave
			// 
			this.MenuFileSave.Index = 1;
			this.MenuFileSave.Text = "Save &As ...";
			this.MenuFileSave.Click += new EventHandler(this.MenuFileSave_Click);
			// 
			// MenuSeparator
			// 
			this.MenuSeparator.Index = 2;
			this.MenuSeparator.Text = "-";
			// 
			// MenuFileExit
			// 
			this.MenuFileExit.Index = 3;
			this.MenuFileExit.Text = "Exit";
			this.MenuFileExit.Click += new EventHandler(this.MenuFileExit_Click);
			// 
			// LabelView
			// 
			this.LabelView.AutoSize = true;
			this.LabelView.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelView.Location = new System.Drawing.Point(7, 159);
			this.LabelView.Name = "LabelView";
			this.LabelView.Size = new System.Drawing.Size(0, 13);
			this.LabelView.TabIndex = 2;
			// 
			// SaveFileDialog
			// 
			this.SaveFileDialog.FileName = "doc1";
			// 
			// MessageExplorerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(584, 411);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelView,
				this.TextView,
				this.TreeView});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.MainMenu;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "MessageExplorerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PowerTCP Explorer Form";
			this.Resize += new EventHandler(this.MessageExplorerForm_Resize);
			this.Closing += new CancelEventHandler(this.MessageExplorerForm_Closing);
			this.Load += new EventHandler(this.MessageExplorerForm_Load);
			this.ResumeLayout(false);
		}
		#pragma warning restore 414, 3021
		#endregion // Windows Form Designer Generated Code

		/// <summary>
		/// Add code to dynamically resize controls on Form resize events
		/// </summary>
		private void MessageExplorerForm_Resize(object sender, System.EventArgs e)
		{
			// TextView is docked to the bottom and takes half the form height, the label sits 20
			// px above it, and the top-docked tree ends 6 px above the label; e.g. Height 450
			// gives TextView.Height 225.
			TextView.Height = Height / 2;
			LabelView.Top = TextView.Top - 20;
			TreeView.Height = LabelView.Top - 6;
		}

		/// <summary>
		/// Add initialization code after the form is loaded
		/// </summary>
		private void MessageExplorerForm_Load(object sender, System.EventArgs e)
		{
			FillTree();
			// Applies the half-height layout on first show, since the designer sizes do not follow
			// it.
			MessageExplorerForm_Resize(sender, e);
		}

		/// <summary>
		/// Collapse the message hierarchy into a TreeView
		/// </summary>
		private void FillTree()
		{
			Cursor.Current = Cursors.WaitCursor;
			TreeView.BeginUpdate();
			// Must run before Nodes.Clear, because the temp file paths exist only in the labels of
			// the old nodes.
			DeleteTempFiles(TreeView.Nodes);
			TreeView.Nodes.Clear();

			TreeNode EncodedNode = new TreeNode("Encoded Message");
			EncodedNode.Tag = m_Message.ToString();
			TreeView.Nodes.Add(EncodedNode);

			TreeNode DecodedNode = new TreeNode("Decoded MIME Message - \"" + m_Message.Subject + "\"");
			DecodedNode.Tag = m_Message.Text;
			TreeView.Nodes.Add(DecodedNode);

			// Selecting the decoded node raises AfterSelect, so the text box starts out showing
			// the message text.
			TreeView.SelectedNode = TreeView.Nodes[1];

			AddParts(TreeView.Nodes[1], m_Message);

			TreeView.EndUpdate();
		}

		/// <summary>
		/// Recursively parse MIME parts down the hierarchy.
		/// </summary>
		private void AddParts(TreeNode ParentNode, MessageStream Part)
		{
			// Add a node for the MIME Headers and Non-MIME text outside any MIME boundaries

			TreeNode tmpNode;
			TreeNode HeaderNode;
			HeaderNode = new TreeNode("Header");
			// Every node gets a non-null Tag, group nodes an empty string, because
			// TreeView_AfterSelect calls Tag.ToString() on whatever is selected.
			HeaderNode.Tag = Part.Header.ToString();

			ParentNode.Nodes.Add(HeaderNode);
			HeaderNode = null;

			string NonMIME = Part.NonMime.Text;
			// The Non-MIME node is added only if something besides CRLF pairs remains; "\r\n\r\n"
			// becomes "" and is skipped.
			NonMIME = NonMIME.Replace("\r\n","");
			if (NonMIME.Length > 0)
			{
				tmpNode = new TreeNode("Non-MIME Text");
				tmpNode.Tag = Part.NonMime.Text.ToString();
				ParentNode.Nodes.Add(tmpNode);
			}
			
			/*
			 * SIMPLE PARTS
			 * In-Line "body" sub-parts
			 */
			if (Part.Parts.Simple.Count > 0)
			{
				ParentNode.Nodes.Add(new TreeNode("Body Parts (Simple In-Line)"));
				// The group node just added is ParentNode.LastNode, and the loop below keeps
				// adding into LastNode, which holds because nothing else is added to ParentNode in
				// between.
				ParentNode.LastNode.Tag = "";
			}

			int i = 0;
			foreach(MessagePartStream thisPart in Part.Parts.Simple)
			{
				i++;
				tmpNode = new TreeNode();
				// Parts are numbered from 1, e.g. Part # 1 - "text/plain".
				tmpNode.Text = "Part # " + i + " - \"" + thisPart.ContentType.ToString() + "\"";

				HeaderNode = new TreeNode("Header");
				HeaderNode.Tag = thisPart.Header.ToString();
				tmpNode.Nodes.Add(HeaderNode);

				TreeNode ContentNode = new TreeNode("Content");
				ContentNode.Tag = thisPart.ToString();
				tmpNode.Nodes.Add(ContentNode);
				
				tmpNode.Tag	= "";
				ParentNode.LastNode.Nodes.Add(tmpNode);

				tmpNode = null;
				HeaderNode = null;
				ContentNode = null;
			}

			/*
			 * COMPLEX PARTS
			 * In-Line "sub-body" sub-parts or multi-parts
			 */
			if(Part.Parts.Complex.Count > 0)
			{
				// Recursion below adds nodes under each part node, not under ParentNode, so
				// LastNode stays this complex group for the whole loop.
				ParentNode.Nodes.Add(new TreeNode("Body Parts (Complex In-Line)"));
				ParentNode.LastNode.Tag = "";
			}

			// Iterative parsing down hierarchy
			int ii = 0;
			foreach (MessageStream ChildStream in Part.Parts.Complex)
			{
				ii++;
				tmpNode = new TreeNode("Decoded MIME Part # " + ii + " - \"" + ChildStream.MimeBoundary + "\"");
				tmpNode.Tag = ChildStream.Text;
				ParentNode.LastNode.Nodes.Add(tmpNode);
				
				// Recursive call on child MIME stream
				AddParts(tmpNode, ChildStream);
				
				tmpNode = null;
				HeaderNode = null;
			}

			/*
			 * ATTACHMENTS
			 * "Out-of-Line attachments" aka Simple "Embedded Mail Attachments"
			 */
			char[] badChars = {'*', ':', '?', '<', '>', ' ', '\\', '/', '"', '|'};
			foreach(AttachmentStream attachment in Part.Attachments)
			{
				// Save attachment to a temp file identified by an expirable node
				string filename = String.Join("",attachment.FileName.Split(badChars));
				// Splitting on the listed characters and joining with "" removes them, so "my
				// file/a.txt" becomes "myfilea.txt"; a name made only of such characters, or an
				// empty one, falls back to a tick-based name.
				if (filename == "")
					filename = "temp-" + DateTime.Now.Ticks;

				// GetTempPath returns a path ending in a separator, so plain concatenation forms a
				// valid path.
				filename = System.IO.Path.GetTempPath() + filename;

				// Saving is skipped only when the content is a FileStream already open on this
				// exact path.
				if (	attachment.Content as System.IO.FileStream == null ||
					(attachment.Content as System.IO.FileStream).Name	!= filename)
				{
					try
					{
						attachment.Save(filename, true);
					}
					catch (Exception e)
					{
						// A failed save is only reported, and the node is still added below.
						MessageBox.Show(e.Message.ToString());
					}
				}

				// The prefix before the path is 35 characters including the opening quote, and the
				// label ends with a closing quote. TreeView_DoubleClick and DeleteTempFiles
				// recover the path as Substring(35, Length - 36).
				tmpNode = new TreeNode("Attachment - Double-Click to Open \"" + filename + "\"");
				tmpNode.Tag = "";

				if(attachment as MimeAttachmentStream != null)
				{
					MimeAttachmentStream	MimeAttachment = (MimeAttachmentStream)attachment;

					// Only text-typed MIME attachments get their content as the Tag, so it can be
					// read in the text box.
					if (MimeAttachment.Type.ToString().Substring(0, 4) == "text")
					{
						// Show the content of text attachments
						SegmentedStream segmentedContent = new SegmentedStream(attachment.Content);
						// Appends 8192-character reads until Position reaches Length, building the
						// Tag as one string.
						while (segmentedContent.Position < segmentedContent.Length)
							tmpNode.Tag += segmentedContent.Read(8192);
					}
				}

				// Attachment nodes go straight under ParentNode, not into a group node.
				ParentNode.Nodes.Add(tmpNode);
				tmpNode = null;
			}

		}

		/// <summary>
		/// Display the text of the currently selected node in the TreeView
		/// </summary>
		private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TextView.Text = e.Node.Tag.ToString();

			// The checks run in order and the first match wins. The "Decoded" test catches both
			// the top decoded node and every "Decoded MIME Part #" node.
			if(e.Node.Text == "Encoded Message")
			{
				LabelView.Text = "As Sent/Received by Email Servers...";
				return;
			}
			else if(e.Node.Text.Length > 7
				&&
				e.Node.Text.Substring(0, 7) == "Decoded")
			{
				LabelView.Text = "Message Text...";
				return;
			}
			else if(e.Node.Text == "Header")
			{
				LabelView.Text = "Mail Headers...";
				return;
			}
			else if(e.Node.Text == "Content")
			{
				LabelView.Text = "Contents of the Part...";
				return;
			}
			else if(e.Node.Text == "Non-MIME Text")
			{
				LabelView.Text = "Non-MIME Text Appears Outside MIME Boundaries...";
				return;
			}
			else if(e.Node.Text.Length > 10
				&&
				e.Node.Text.Substring(0, 10) == "Attachment")
			{
				// GetFileName keeps the label's trailing quote, so "...\Temp\a.txt"" gives the
				// caption Message Attachment "a.txt"...
				LabelView.Text = "Message Attachment \"" + GetFileName(TreeView.SelectedNode.Text) + "...";
				return;
			}
			else if(e.Node.Text.Length > 19
				&&
				e.Node.Text.Substring(12, 7) == "Complex")
			{
				// "Body Parts (" is 12 characters, so characters 12 to 18 spell Complex in "Body
				// Parts (Complex In-Line)"; the Simple test reads 6 characters from the same
				// index.
				LabelView.Text = "Collection of Complex Parts...";
				return;
			}
			else if(e.Node.Text.Length > 18
				&&
				e.Node.Text.Substring(12, 6) == "Simple")
			{
				LabelView.Text = "Collection of Simple Parts...";
				return;
			}
			else if(e.Node.Text.Length > 6
				&&
				e.Node.Text.Substring(0, 6) == "Part #")
			{
				LabelView.Text = "Individual MIME Part...";
				return;
			}
			else
			{
				LabelView.Text = "";
				return;
			}

		}

		/// <summary>
		/// File|Open menu item handler
		/// </summary>
		private void MenuFileOpen_Click(object sender, System.EventArgs e)
		{
			// Show email messages and text files:
			OpenFileDialog.Filter = "Email Messages (*.eml;*.txt)|*.eml;*.txt"
				+ "|All Files (*.*)|*.*";

			// Set the Open dialog title bar text:
			OpenFileDialog.Title = "Select Message to Open";
			
			// Show the open file dialog box:
			if (OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Open a file and create a new messagestream
				FileStream messageStream = new System.IO.FileStream(OpenFileDialog.FileName, FileMode.Open);
				// The file stream is closed even if parsing throws. In that case m_Message keeps
				// the old message and FillTree is not reached.
				try
				{
					m_Message = new MessageStream(messageStream);
				}
				finally
				{
					messageStream.Close();
				}

				FillTree();
			}

		}

		/// <summary>
		/// File|SaveAs menu item handler
		/// </summary>
		private void MenuFileSave_Click(object sender, System.EventArgs e)
		{
			// The suggested file name is built from the subject.
			SaveFileDialog.FileName = m_Message.Subject + ".eml";
			SaveFileDialog.Filter = "Email Messages (*.eml)|*.eml"
				+ "|All Files (*.*)|*.*";
			
			// Show the save file dialog box:
			if (SaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// FileMode.Create overwrites any existing file of that name.
				System.IO.FileStream messageStream = new System.IO.FileStream(SaveFileDialog.FileName, FileMode.Create);
				try
				{
					m_Message.Store(messageStream);
				}
				finally
				{
					messageStream.Close();
				}
			}
		}

		/// <summary>
		/// File|Exit menu item handler
		/// </summary>
		private void MenuFileExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Open the attachment of the double-clicked node
		/// </summary>
		private void TreeView_DoubleClick(object sender, System.EventArgs e)
		{
			// Only attachment nodes react; a double-click on any other node does nothing.
			if	(	TreeView.SelectedNode != null
				&&	TreeView.SelectedNode.Text.StartsWith("Attachment - Double-Click to Open")
				)
			{
				Process textEditor = new System.Diagnostics.Process();
				
				try
				{
					// Cuts the path out of the label, e.g. ...Open "C:\Temp\a.txt" gives
					// C:\Temp\a.txt.
					textEditor.StartInfo.FileName = TreeView.SelectedNode.Text.Substring(35, TreeView.SelectedNode.Text.Length - 36);
					textEditor.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
					textEditor.Start();
				}
				catch
				{
					// If the file cannot be started on its own, the user may open the same path
					// with Notepad instead.
					if (MessageBox.Show("The application could not be started. Do you want to open it with Notepad?", "Cannot Start Application",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						try
						{
							textEditor.StartInfo.FileName = "Notepad.exe";
							textEditor.StartInfo.Arguments = TreeView.SelectedNode.Text.Substring(35, TreeView.SelectedNode.Text.Length - 36);
							textEditor.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
							textEditor.Start();
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message.ToString(), "Error Opening File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the text after the last backslash or slash, whichever is later; "C:\Temp/a.txt"
		/// gives "a.txt", and a string with neither is returned whole.
		/// </summary>
		private string GetFileName(string Path)
		{
			// Trim off the URL to just return the filename
			int i = Path.LastIndexOf("\\");
			int j = Path.LastIndexOf("/");
			string Filename = Path.Substring(i+1);
			if(i < j)
				Filename = Path.Substring(j+1);
			return Filename;
		}

		/// <summary>
		/// Handle Closing event on the Form
		/// </summary>
		private void MessageExplorerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Temp files written for attachments are removed when the form closes.
			DeleteTempFiles(TreeView.Nodes);
		}

		/// <summary>
		/// Walks the whole tree recursively, because attachment nodes can sit at any depth below
		/// complex parts.
		/// </summary>
		private void DeleteTempFiles(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Text.StartsWith("Attachment"))
				{
					// Get Filename
					int quote = node.Text.IndexOf("\"");
					// Takes the text between the first quote and the last character, the same path
					// that TreeView_DoubleClick extracts.
					string filename = node.Text.Substring(quote+1, node.Text.Length-quote-2);

					// Cleanup
					try
					{
						// Any error is swallowed, so one file that cannot be deleted does not stop
						// the rest of the walk.
						System.IO.File.Delete(filename);
					}
					catch {}
				}

				DeleteTempFiles(node.Nodes);
			}
		}

	}
}
