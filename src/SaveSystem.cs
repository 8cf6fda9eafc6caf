/// <summary>
/// Named by MainScript as a field type only.
/// </summary>
public class SaveSystem
{
}
