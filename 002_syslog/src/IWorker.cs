/// <summary>
/// Worker contract: poll readiness, fetch an untyped object result, then stop it.
/// </summary>
internal interface IWorker {
    bool IsReady();
    
    object GetResult();
    
    void Stop();
}
