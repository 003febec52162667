/// <summary>
/// Internal contract whose single method returns an IWorker instance.
/// </summary>
internal interface IWorkerFactory {
    IWorker CreateWorker();
}
