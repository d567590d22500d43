/*
 * Parameterless callbacks signalling grid value edits and data visibility changes.
 */
namespace NorteVel
{
    public delegate void DataGridViewValueChangedHandler();
    public delegate void DataVisibleChangedHandler();
}
