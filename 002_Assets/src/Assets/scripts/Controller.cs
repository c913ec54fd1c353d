/// <summary>
/// Declares no fields, methods or constructors; an empty class.
/// </summary>
public class Controller {
}
