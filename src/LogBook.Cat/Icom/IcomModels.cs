/*
 * Holds a fixed table of Icom model names and their CI-V addresses, and AddressOf looks a name up
 * in it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace LogBook.Cat.Icom;

/// <summary>Known Icom HF transceivers and their default CI-V addresses.</summary>
public static class IcomModels {
   public static IReadOnlyList<(string Name, byte Addr)> All { get; } = [
      ("IC-7300", 0x94),
      ("IC-7600", 0x7A),
      ("IC-7610", 0x98),
      ("IC-705", 0xA4),
      ("IC-9700", 0xA2),
      ("IC-7100", 0x88),
      ("IC-7000", 0x70),
      ("IC-7410", 0x80),
      ("IC-7851", 0x8E),
      ("IC-7700", 0x74),
      ("IC-7800", 0x6A),
      ("IC-756PROIII", 0x6E),
      ("IC-746PRO", 0x66),
      ("IC-718", 0x5E),
      ("IC-905", 0xAC),
   ];

   /// <summary>
   /// The comparison ignores case and the first matching entry wins. An unknown or null name yields
   /// null because the projection is to byte?.
   /// </summary>
   public static byte? AddressOf(string name) => All.Where(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)).Select(m => (byte?)m.Addr).FirstOrDefault();
}
