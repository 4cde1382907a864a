// All areas share the one test assembly, the shipped Config copied into its output folder, the
// machine's registry files and the X display: they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
