/// <summary>
/// Chooses between XML and JSON as the format of a request.
/// </summary>
public enum RequestFormat
{
    XML,
    JSON
}
