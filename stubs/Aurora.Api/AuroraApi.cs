// Stand-in for the Aurora platform that hosts this library: only the members Aurora.Vision.API calls.
using System;
using System.Reactive.Subjects;

namespace Aurora.Api
{
    public class Logger
    {
        private readonly string _name;

        public Logger(string name)
        {
            _name = name;
        }

        public void FuncE(string message, string funcName)
        {
            Console.Error.WriteLine($"{_name}.{funcName}: {message}");
        }
    }

    public class EventMessage
    {
        public EventMessage(int id)
        {
            Id = id;
        }

        public int Id { get; }
    }

    public class AuroraEnv
    {
        private readonly Subject<EventMessage> _events = new Subject<EventMessage>();

        public IObservable<EventMessage> Events => _events;

        public void Publish(EventMessage eventMessage)
        {
            _events.OnNext(eventMessage);
        }
    }
}

namespace Aurora.Api.Devices
{
    public class Position
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double T { get; set; }
        public double Z { get; set; }
    }
}
