/*
 * Enumerates the four states a cluster connection can report.
 */
namespace LogBook.Cluster;
using static System.Globalization.CultureInfo;


public enum ClusterStatus
{
    Off,
    Connecting,
    Connected,
    Lost,
}
