namespace WelmeLio.Core.DynamicTable.GUI.Constant
{
    /// <summary>
    /// Where added or pasted rows, columns or cells go, relative to the selection.
    /// </summary>
    public enum CellPlacement
    {
        /// <summary>No placement: values go into the selection itself.</summary>
        NA,
        Above,
        Below,
        Before,
        After,
        Append,
        /// <summary>At the end of the rows or columns.</summary>
        BondEnd,
        End,
        Insert,
        InsertBelow,
        /// <summary>As NA, keeping the line breaks of pasted text.</summary>
        NewLines,
        Overwrite,
        /// <summary>Appends pasted cells, leaving empty pasted cells out.</summary>
        RB_TransparentAppend,

        /// <summary>Appending to the end, whatever the selection.</summary>
        Absolute = BondEnd,

        // The names bound to the menus and toolbar buttons.
        RB_Before = Before,
        RB_After = After,
        RB_Append = BondEnd,
    }
}
