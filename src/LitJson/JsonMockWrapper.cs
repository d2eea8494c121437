/*
 * Declares WrapperFactory, a delegate type that takes no arguments and returns an IJsonWrapper
 * when invoked.
 */
namespace LitJson
{
	public delegate IJsonWrapper WrapperFactory ();
}
