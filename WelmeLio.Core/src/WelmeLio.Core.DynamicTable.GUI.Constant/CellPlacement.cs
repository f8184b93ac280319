namespace WelmeLio.Core.DynamicTable.GUI.Constant
{
    /// <summary>
    /// Where added or pasted rows, columns or cells go, relative to the selection.
    /// </summary>
    public enum CellPlacement
    {
        /// <summary>No placement: values go into the selection itself.</summary>
        NA,
        Before,
        After,
        Append,
        /// <summary>At the end of the rows or columns.</summary>
        BondEnd,
        End,
        Insert,
        InsertBelow,
        /// <summary>As NA, but empty pasted cells leave the cells under them unchanged.</summary>
        NewLines,
        Overwrite,

        /// <summary>Appending to the end, whatever the selection.</summary>
        Absolute = BondEnd,

        // The row names of Before and After.
        Above = Before,
        Below = After,

        // The names bound to the menus and toolbar buttons.
        RB_Before = Before,
        RB_After = After,
        RB_Append = BondEnd,
        /// <summary>The transparent paste: NewLines, which the paste passes on as its transparent flag.</summary>
        RB_TransparentAppend = NewLines,
    }
}
