using Xunit;

// Several tests show forms and move the keyboard focus; run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
