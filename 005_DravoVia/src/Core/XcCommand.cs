/*
 * Abstract base whose subclasses set the protected _name, exposed read-only by Name, and implement
 * Execute and UnExecute.
 */
namespace DravoVia.Core
{
    public abstract class XcCommand
    {
        protected string _name = "";
        public string Name
        {
            get { return _name; }
        }

        protected XcCommand()
        {
        }

        public abstract void Execute();
        public abstract void UnExecute();
    }
}
