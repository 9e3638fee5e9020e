/*
 * Two-value enum: RadioButton is 0 and PushLike is 1, by declaration order.
 */
namespace MIPPARAMLib
{
    public enum CheckButtonType
    {
        RadioButton,
        PushLike
    }
}
