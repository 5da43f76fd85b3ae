/*
 * Writes the caller's type name to the console, but only while the static LogCalls switch is on.
 */
using System;

namespace quavono {
public sealed class GarbageCollectorLog {

private GarbageCollectorLog() {
}

public static void Collected(object aCaller) {
  if(LogCalls) {
    Console.WriteLine(string.Format("{0}.Collected(): {1}", nameof(GarbageCollectorLog), aCaller.GetType().Name));
  }
}

public static bool LogCalls = false;
}
}
