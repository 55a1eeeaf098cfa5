/*
 * Describes a telnet DX cluster endpoint by name, host and port, and offers a fixed list of
 * default endpoints to choose from.
 */
using System.Collections.Generic;

namespace LogBook.Cluster;
using static System.Globalization.CultureInfo;


/// <summary>
/// As a record, two nodes with equal name, host and port compare equal.
/// </summary>
public sealed record ClusterNode(string Name, string Host, int Port)
{
    /// <summary>
    /// Some well-known public telnet clusters.
    /// </summary>
    public static IReadOnlyList<ClusterNode> Defaults { get; } =
    [
        new("VE7CC",     "dxc.ve7cc.net",              23),
        new("W3LPL",     "w3lpl.net",                  7373),
        new("NC7J",      "dxc.nc7j.com",               7373),
        new("GB7MBC",    "gb7mbc.spoo.org",            8000),
        new("DL9GTB",    "cluster.dl9gtb.de",          8000),
        new("DXFun",     "dxfun.com",                  8000),
        new("RBN CW/RTTY", "telnet.reversebeacon.net", 7000),
        new("RBN FT8",     "telnet.reversebeacon.net", 7001),
    ];

    /// <summary>
    /// Display text, e.g. W3LPL (w3lpl.net:7373).
    /// </summary>
    public override string ToString() => $"{Name} ({Host}:{Port})";
}
