/// <summary>
/// Internal contract with one parameterless Run method that returns nothing.
/// </summary>
internal interface IRunnable {
    void Run();
}
