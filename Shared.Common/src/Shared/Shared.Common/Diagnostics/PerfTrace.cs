/*
 * Records named timing marks against one stopwatch that starts when the trace is created. The
 * constructor adds a "start" entry, Mark appends entries with elapsed milliseconds and optional
 * tags, and Finish adds "end", stops the stopwatch and returns the total with the entries.
 */
using System.Diagnostics;

namespace Shared.Common.Diagnostics;

public sealed class PerfTrace
{
    public string TraceId { get; } = Guid.NewGuid().ToString("N");
    public string Name { get; }
    private readonly Stopwatch _sw = Stopwatch.StartNew();
    private readonly List<Entry> _entries = new(32);

    public sealed class Entry
    {
        public string Label { get; set; } = "";
        public double ElapsedMs { get; set; }
        public Dictionary<string, string>? Tags { get; set; }
    }

    public sealed class PerfTraceResult
    {
        public string TraceId { get; set; } = "";
        public string Name { get; set; } = "";
        public double TotalMs { get; set; }
        public List<Entry> Entries { get; set; } = new();
    }

    public PerfTrace(string name, params (string Key, string Value)[] tags)
    {
        Name = name;
        Mark("start", tags);
    }

    public void Mark(string label, params (string Key, string Value)[] tags)
    {
        _entries.Add(new Entry
        {
            ElapsedMs = _sw.Elapsed.TotalMilliseconds,
            Label = label,
            Tags = tags is { Length: > 0 } ? tags.ToDictionary(x => x.Key, x => x.Value) : null
        });
    }

    public PerfTraceResult Finish(params (string Key, string Value)[] tags)
    {
        Mark("end", tags);
        _sw.Stop();
        return new PerfTraceResult
        {
            TraceId = TraceId,
            Name = Name,
            TotalMs = _sw.Elapsed.TotalMilliseconds,
            Entries = _entries
        };
    }
}
