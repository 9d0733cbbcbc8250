using System;
using System.Collections.Generic;
using Xmulator.BaseComponents;
using Xmulator.QueuingNetwork;

namespace SimpleQueue
{
    class MM1QueueSimulator
    {
        [STAThread]
        static void Main(string[] args)
        {
            StaticSettings.DisableLogs = true;
            log4net.Config.XmlConfigurator.Configure();
            // Passed as the second argument to StartSimulation below, so it sets the length of the
            // run.
            long runlength = 100000;
            double lambda = 0.3;
            double mu = 1.0;
            // The queue and the server both take this value, so they share one capacity.
            double sys_capacity = 1000.0;
            // Create event generator and queue:
            BaseXEventGenerator eGen = new ExpTimeIntervalGenerator("EGen", 1 / lambda, 1234);
            Xmulator.QueuingNetwork.Queue q = new Xmulator.QueuingNetwork.Queue("q1", 100, sys_capacity);
            JobGenerator jGen = new JobGenerator("JGen",
                      eGen, q);
            // Create server + dispatcher
            Xmulator.BaseComponents.Distributions.RealDistribution serverDis =
                 new Xmulator.BaseComponents.Distributions.ExpDistribution("Dis", 1 / mu, 234);

            // Service times come from serverDis, which is built with 1/mu; for mu = 1.0 that value
            // is 1.0.
            Server s = new Server("Ser.", 1, serverDis, sys_capacity);

            // The dispatcher links queue q to server s.
            Dispatcher d = new Dispatcher("Disp.", q, s);

         
            // With lambda 0.3 and mu 1.0, this prints rho = 0.3.
            Console.WriteLine("Simulating an M/M/1 queue with rho = {0} ... ", lambda / mu);

            // run the simulation
            XEngineFactory.XEngine.StartSimulation(-1, runlength);

            // This is read after StartSimulation returns, so it reports on the completed run.
            Console.WriteLine("Average Queue Length = " + q.probe.AvgQueueLengthW);
        }
    }
}
