namespace LogBook.App.Services;

/// <summary>The columns of the spot list, in the order the column list offers them.</summary>
public enum SpotColumn { Time, Frequency, Band, Callsign, Country, Continent, CqZone, Mode, Comment, Spotter, Need }
