// The tests share the program's static windows and register memory (Program.mainForm,
// DevSelectForm.memory), and Mono's GDI+ is not safe for windows built on two threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
