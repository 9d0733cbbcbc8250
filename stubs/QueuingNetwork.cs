// Stand-in for the simulation library that src/ uses.
using Xmulator.BaseComponents;
using Xmulator.BaseComponents.Distributions;

namespace Xmulator.QueuingNetwork;

class QueueProbe
{
    double area, lastTime;

    public int Length;

    public double AvgQueueLengthW => area / lastTime;

    public void Record(int change)
    {
        double now = XEngineFactory.XEngine.Now;
        area += Length * (now - lastTime);
        lastTime = now;
        Length += change;
    }
}

class Queue(string name, int size, double capacity)
{
    public QueueProbe probe = new();

    public event Action Arrived;

    public void Add()
    {
        if (probe.Length < size)
        {
            probe.Record(1);
            Arrived?.Invoke();
        }
    }
}

class JobGenerator
{
    public JobGenerator(string name, BaseXEventGenerator generator, Queue queue) => generator.Start(queue.Add);
}

class Server(string name, int servers, RealDistribution serviceTime, double capacity)
{
    int busy;

    public void Serve(Queue queue)
    {
        while (busy < servers && queue.probe.Length > 0)
        {
            busy++;
            queue.probe.Record(-1);
            XEngineFactory.XEngine.Schedule(serviceTime.Next(), () =>
            {
                busy--;
                Serve(queue);
            });
        }
    }
}

class Dispatcher
{
    public Dispatcher(string name, Queue queue, Server server) => queue.Arrived += () => server.Serve(queue);
}
