namespace AV.ListView
{
    public enum ColumnStates
    {
        csNone,
        csHot,
        csPressed
    }

    public enum GLControlStyles
    {
        Normal,
        SuperFlat,
        XP
    }

    public enum GLGridLines
    {
        gridBoth,
        gridVertical,
        gridHorizontal
    }

    public enum GLGridLineStyles
    {
        gridNone,
        gridSolid,
        gridDashed
    }

    public enum GLGridTypes
    {
        gridNormal,
        gridOnExists
    }

    public enum SortTypes
    {
        None,
        InsertionSort,
        QuickSort
    }

    public enum SortDirections
    {
        SortAscending,
        SortDescending
    }
}
