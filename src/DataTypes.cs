/*
 * Declares two parameterless delegate types: one returning bool, one returning nothing.
 */
using System.Windows.Forms;

namespace MultiLabUser
{
    public delegate bool SendUserListDelegate();

    public delegate void InputPasswordDelegate();
}
