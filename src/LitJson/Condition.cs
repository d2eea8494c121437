/*
 * Names five internal states: inside an array, inside an object, a property, not a property, or a
 * value.
 */
namespace LitJson
{
	internal enum Condition
	{
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}
}
