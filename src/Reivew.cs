/// <summary>
/// The rating prompt, a panel shown the same way.
/// </summary>
public class Reivew : GameOver {
}
