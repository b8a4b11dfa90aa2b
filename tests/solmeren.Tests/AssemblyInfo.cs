using Xunit;

// The program keeps its catalogue in statics (Program.ds, Program.strFile): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
