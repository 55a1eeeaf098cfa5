/*
 * Builds and parses Icom CI-V frames: Frame and Compose wrap a command between two preamble bytes
 * and an end byte, while Parser collects raw serial bytes across calls and yields Message values
 * once a complete frame arrives. Helper converters turn the radio's BCD fields into plain numbers
 * for frequency and four-digit levels, map mode codes to and from RadioMode, and scale 0-255 meter
 * readings into dB or power fractions. Parser keeps unfinished input in a private buffer, so one
 * instance belongs to one byte stream.
 */
using System;
using System.Collections.Generic;

namespace LogBook.Cat.Icom;

public static class Civ {
   public const byte Preamble = 0xFE;
   public const byte End = 0xFD;
   public const byte Ok = 0xFB;
   public const byte Ng = 0xFA;
   public const byte Jam = 0xFC;
   public const byte Broadcast = 0x00;

   public readonly record struct Message(byte To, byte From, byte Command, byte[] Data) {
      public byte To { get; init; } = To;
      public byte From { get; init; } = From;
      public byte Command { get; init; } = Command;
      public byte[] Data { get; init; } = Data;
   }

   public static byte[] Frame(byte to, byte from, byte cmd, params byte[] payload) {
      // Six fixed bytes hold the two preambles, destination, source, command and the closing end
      // byte, and the payload fills the gap from index 5.
      var f = new byte[6 + payload.Length];
      f[0] = Preamble;
      f[1] = Preamble;
      f[2] = to;
      f[3] = from;
      f[4] = cmd;
      payload.CopyTo(f, 5);
      f[^1] = End;
      return f;
   }
   /// <summary>
   /// Frame with the optional sub-command placed before the data.
   /// </summary>
   public static byte[] Compose(byte to, byte from, byte cmd, byte? sub, byte[] data) =>
      Frame(to, from, cmd, sub is { } s ? [s, .. data] : data);
   /// <summary>
   /// The result has five bytes, least significant digit pair first, with the lower digit in the
   /// low nibble, so 14,074,000 Hz becomes 00 40 07 14 00.
   /// </summary>
   public static byte[] FrequencyToBcd(long hz) {
      if(hz < 0 || hz > 9999999999L) {
         throw new ArgumentOutOfRangeException(nameof(hz));
      }

      var b = new byte[5];
      for(int i = 0; i < 5; i++) {
         int lo = (int)(hz % 10);
         hz /= 10;
         int hi = (int)(hz % 10);
         hz /= 10;
         b[i] = (byte)((hi << 4) | lo);
      }
      return b;
   }
   public static long? BcdToFrequency(ReadOnlySpan<byte> bcd) {
      long value = 0, mul = 1;
      foreach(byte b in bcd) {
         int lo = b & 0x0F;
         int hi = b >> 4;
         // Any nibble above 9 makes the whole value null, and an empty span yields 0.
         if(lo > 9 || hi > 9) {
            return null;
         }

         value += lo * mul;
         mul *= 10;
         value += hi * mul;
         mul *= 10;
      }
      return value;
   }

   public static RadioMode ModeFromCode(byte code) => code switch {
      0 => RadioMode.Lsb,
      1 => RadioMode.Usb,
      2 => RadioMode.Am,
      3 => RadioMode.Cw,
      4 => RadioMode.Rtty,
      5 => RadioMode.Fm,
      6 => RadioMode.WFm,
      7 => RadioMode.CwR,
      8 => RadioMode.RttyR,
      23 => RadioMode.Dv,
      _ => RadioMode.Unknown,
   };
   public static byte? CodeFromMode(RadioMode mode) => mode switch {
      RadioMode.Lsb => 0,
      RadioMode.Usb => 1,
      RadioMode.Am => 2,
      RadioMode.Cw => 3,
      RadioMode.Rtty => 4,
      RadioMode.Fm => 5,
      RadioMode.WFm => 6,
      RadioMode.CwR => 7,
      RadioMode.RttyR => 8,
      RadioMode.Dv => 23,
      _ => null,
   };

   /// <summary>0-255 meter reading in dB relative to S9 (S9 = 120 ⇒ S9+60 = 241).</summary>
   public static int SMeterDb(int raw) {
      raw = Math.Clamp(raw, 0, 255);
      // For example, raw 60 gives round(27 - 54) = -27 dB below S9.
      return raw <= 120
         ? (int)Math.Round(raw * 54.0 / 120 - 54) // S0 = -54 .. S9 = 0
         : (int)Math.Round((raw - 120) * 60.0 / 121); // S9+1 .. S9+60
   }

   public static byte[] LevelToBcd(int value) { // 0-9999 → four BCD digits
      value = Math.Clamp(value, 0, 9999);
      // Digits are packed big-endian, two per byte, so 128 becomes 0x01, 0x28.
      return [(byte)(((value / 1000) << 4) | ((value / 100) % 10)), (byte)((((value / 10) % 10) << 4) | (value % 10))];
   }
   public static int? BcdToLevel(byte[] r) {
      if(r == null || r.Length < 2) {
         return null;
      }

      int a = r[0] >> 4, b = r[0] & 15, c = r[1] >> 4, d = r[1] & 15;
      if(a > 9 || b > 9 || c > 9 || d > 9) {
         return null;
      }

      return a * 1000 + b * 100 + c * 10 + d;
   }
   public static double PowerFraction(int raw) { // 0..255 raw, 143 ≈ 50%, capped at 120%
      raw = Math.Clamp(raw, 0, 255);
      // The value rises linearly to 0.5 at 143 and then by 0.5 per 70 steps, so 213 gives 1.0 and
      // readings from 241 up are held at 1.2.
      return raw <= 143 ? raw / 143.0 * 0.5 : Math.Min(1.2, 0.5 + ((raw - 143) / 70.0 * 0.5));
   }

   public sealed class Parser {
      private readonly List<byte> _buf = [];

      public IEnumerable<Message> Feed(ReadOnlySpan<byte> bytes) {
         foreach(byte b in bytes) {
            _buf.Add(b);
         }

         var outs = new List<Message>();
         while(true) {
            int p = IndexOfPreamble();
            if(p < 0) {
               // A lone trailing preamble byte may be the first half of a pair split across Feed
               // calls, so the buffer is kept instead of cleared.
               if(_buf.Count > 0 && _buf[^1] == Preamble) {
                  break;
               }

               _buf.Clear();
               break;
            }
            if(p > 0) {
               _buf.RemoveRange(0, p);
            }

            // The search starts after the two preamble bytes.
            int e = _buf.IndexOf(End, 2);
            if(e < 0) {
               // Incomplete frame, keep if reasonable
               if(_buf.Count > 64) {
                  _buf.Clear();
               }

               break;
            }

            var body = _buf.GetRange(2, e - 2);
            _buf.RemoveRange(0, e + 1);
            while(body.Count > 0 && body[0] == Preamble) {
               body.RemoveAt(0); // collision fill
            }

            // Bodies shorter than destination, source and command are discarded with no output.
            if(body.Count < 3) {
               continue;
            }

            // A jam byte anywhere in the body marks a collided frame, which is skipped.
            if(body.Contains(Jam)) {
               continue;
            }

            outs.Add(new Message(body[0], body[1], body[2], [.. body.GetRange(3, body.Count - 3)]));
         }
         return outs;
      }

      private int IndexOfPreamble() {
         for(int i = 0; i + 1 < _buf.Count; i++) {
            if(_buf[i] == Preamble && _buf[i + 1] == Preamble) {
               return i;
            }
         }

         return -1;
      }
   }
}
