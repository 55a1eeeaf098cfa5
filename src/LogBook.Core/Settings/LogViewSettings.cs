namespace LogBook.Core.Settings;

/// <summary>The colour of the log rows; Custom uses <see cref="CustomRowColors"/>.</summary>
public enum RowColor { None, Silver, LightBlue, LightGreen, Amber, Rose, Lavender, Custom }

/// <summary>Colour every other row, or every row.</summary>
public enum RowStyle { Alternate, Uniform }

/// <summary>The log grid: its columns, colours and font.</summary>
public class LogViewSettings
{
    /// <summary>Empty: every known column in its default order.</summary>
    public List<LogColumnSetting> Columns { get; set; } = [];
    public RowColor RowColor { get; set; } = RowColor.Silver;
    public RowStyle RowStyle { get; set; }
    public CustomRowColors Custom { get; set; } = new();
    /// <summary>Empty: the theme's font.</summary>
    public string FontFamily { get; set; } = "";
    /// <summary>0: the theme's size.</summary>
    public double FontSize { get; set; }
}

/// <summary>One column of the log grid.</summary>
public class LogColumnSetting
{
    public string Key { get; set; } = "";
    public bool Visible { get; set; }
    public double Width { get; set; }
    public int Order { get; set; }
}

/// <summary>The user's own row colours, as "#RRGGBB".</summary>
public class CustomRowColors
{
    public string NormalBack { get; set; } = "#FFFFFF";
    public string NormalFore { get; set; } = "#000000";
    public string AlternateBack { get; set; } = "#E4E8EC";
    public string AlternateFore { get; set; } = "#000000";
    public string SelectedBack { get; set; } = "#4682B4";
    public string SelectedFore { get; set; } = "#FFFFFF";
}
