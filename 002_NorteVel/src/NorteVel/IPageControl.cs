/*
 * Commands and state flags a page exposes to its host, plus two change notifications.
 */
namespace NorteVel
{
    public interface IPageControl
    {
        /// <summary>
        /// A settable delegate, not an event, so assigning replaces any earlier handler.
        /// </summary>
        DataVisibleChangedHandler DataVisibleChanged { get; set; }

        event DataGridViewValueChangedHandler DataGridViewValueChanged;

        bool IsDigitalSelected { get; }
        bool IsDataVisible { get; }
        bool IsDataEmpty { get; }
        bool IsExcluded { get; }

        bool IsExcludedColIdx(int colIdx);

        void onCompare();
        void onClear();
        void onSave();
    }
}
