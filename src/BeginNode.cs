/// <summary>
/// A Node that adds nothing to Node's close-button behaviour.
/// </summary>
public class BeginNode : Node
{
}
