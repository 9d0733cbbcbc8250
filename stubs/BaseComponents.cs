// Stand-in for the simulation library that src/ uses.
using Xmulator.BaseComponents.Distributions;

namespace Xmulator.BaseComponents;

static class StaticSettings
{
    public static bool DisableLogs;
}

class XEngine
{
    readonly PriorityQueue<Action, double> events = new();

    public double Now;

    public void Schedule(double delay, Action action) => events.Enqueue(action, Now + delay);

    public void StartSimulation(long start, long endTime)
    {
        while (events.TryPeek(out Action action, out double time) && time <= endTime)
        {
            events.Dequeue();
            Now = time;
            action();
        }
    }
}

static class XEngineFactory
{
    public static readonly XEngine XEngine = new();
}

class BaseXEventGenerator(RealDistribution intervals)
{
    public void Start(Action onEvent) => XEngineFactory.XEngine.Schedule(intervals.Next(), () =>
    {
        onEvent();
        Start(onEvent);
    });
}

class ExpTimeIntervalGenerator(string name, double mean, int seed)
    : BaseXEventGenerator(new ExpDistribution(name, mean, seed));
