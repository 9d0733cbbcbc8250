// Stand-in for the simulation library that src/ uses.
namespace Xmulator.BaseComponents.Distributions;

abstract class RealDistribution
{
    public abstract double Next();
}

class ExpDistribution(string name, double mean, int seed) : RealDistribution
{
    readonly Random random = new(seed);

    public override double Next() => -mean * Math.Log(1 - random.NextDouble());
}
