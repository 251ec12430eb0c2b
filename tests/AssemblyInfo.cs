using Xunit;

// The parts open WinForms windows (under Xvfb); one test at a time keeps them on one desktop.
[assembly: CollectionBehavior( DisableTestParallelization = true )]
