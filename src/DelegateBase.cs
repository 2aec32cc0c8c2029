/// <summary>
/// Base of DelegateInvoker. The invoker overrides nothing, so the base carries no members.
/// </summary>
internal abstract class DelegateBase
{
}
