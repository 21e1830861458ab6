/*
 * Carries the outcome of an operation: a success flag, a message that starts empty, an untyped
 * payload and an extra InfoFlag, set through three constructors or the setters.
 */
namespace DravoVia.Database;
/// <summary>
/// Represents a result for a request
/// </summary>
public class SWResult
{
    public bool Success
    {
        get => _Success;
        set => _Success = value;
    }
    private bool _Success;

    public string Message
    {
        get => _Message;
        set => _Message = value;
    }
    private string _Message = string.Empty;

    public object ReturnData
    {
        get => _ReturnData;
        set => _ReturnData = value;
    }
    private object _ReturnData;

    public bool InfoFlag
    {
        get => _InfoFlag;
        set => _InfoFlag = value;
    }
    private bool _InfoFlag = false;
    
    public SWResult()
    {
    }
    
    public SWResult(bool success, string message)
    {
        Success = success;
        Message = message;
    }

    /// <summary>
    /// This overload leaves Message empty and ReturnData null, so callers reading the message must
    /// not assume it explains the result.
    /// </summary>
    public SWResult(bool success)
    {
        Success = success;
    }
}
