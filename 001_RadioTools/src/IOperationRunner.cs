/// <summary>
/// Single parameterless Execute entry point for running an operation.
/// </summary>
internal interface IOperationRunner
{
    void Execute();
}
