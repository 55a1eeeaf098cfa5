/*
 * Positional record with value equality; every field is a string except the Dupe flag.
 */
namespace LogBook.App.ViewModels;

public sealed record ContestLine(string Time, string Band, string Mode, string Call, string Sent, string Received, bool Dupe);
