// Stand-in: the engine's sequence (visual script) blocks: a block has named connections (inputs,
// outputs, parameters, results); running a block reads its parameters, sets its results and names
// the connection the flow goes on through. Values pushed on a connection reach the connections
// linked to it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Sequences
{
    public enum ConnectionType { In, Out, Parameter, Result }

    public enum BehaviorTreeFlowResult { Success, Failure, Running }

    public enum RunError { None, Failed }

    /// <summary>What a script runs in.</summary>
    public interface IScriptContext
    {
        float DeltaTime { get; }
    }

    public class Connection
    {
        public enum Direction { IN, OUT }

        private object value;

        public Connection(string name, ActionBlock owner, ConnectionType type, System.Type valueType = null)
        {
            Name = name;
            Owner = owner;
            Type = type;
            ValueType = valueType;
        }

        public string Name { get; }
        public ActionBlock Owner { get; }
        public ConnectionType Type { get; }
        public System.Type ValueType { get; }

        /// <summary>The connections of other blocks that this one is linked to.</summary>
        public List<Connection> Links { get; } = new List<Connection>();

        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public void SetValue(object value, IScriptContext context)
        {
            Value = value;
        }

        public object GetValue(IScriptContext context)
        {
            return Value;
        }

        /// <summary>Hands this connection's value on to the linked connections.</summary>
        public void Push()
        {
            foreach (var link in Links)
                link.Value = value;
        }

        public override string ToString() { return Name; }
    }

    /// <summary>A block's input value: a constant, or the value of the connection it reads.</summary>
    public class SequenceProperty<T>
    {
        public SequenceProperty(string name, Connection connection = null) { Name = name; Connection = connection; }

        public string Name { get; }
        public Connection Connection { get; }
        public T Constant { get; set; }

        public T ComputeResult(IScriptContext context)
        {
            return Connection?.Value is T v ? v : Constant;
        }

        public T Evaluate(IScriptContext context)
        {
            return ComputeResult(context);
        }

        public string ComputeText(IScriptContext context, int depth)
        {
            return Connection != null && Connection.Links.Count > 0 ? Connection.Links[0].Owner?.Text : Convert.ToString(Constant);
        }
    }

    /// <summary>The name of an enum type, picked in the editor.</summary>
    public class EnumTypeField
    {
        public EnumTypeField(string value) { Value = value; }
        public string Value { get; set; }
    }

    /// <summary>An enum value picked in the editor, by its name.</summary>
    public class EnumValueField
    {
        public EnumValueField(string value) { Value = value; }
        public string Value { get; set; }
    }

    /// <summary>A block's run failed.</summary>
    public class SequenceException : Exception
    {
        public SequenceException(string message, Exception innerException = null) : base(message, innerException) { }
    }

    /// <summary>Where a run goes on.</summary>
    public class RunResult
    {
        public Connection NextConnection { get; set; }
        public ActionBlock NextBlock { get; set; }
        public bool Consumed { get; set; }
        public BehaviorTreeFlowResult Type { get; set; }
        public RunError Error { get; set; }

        public void Set(Connection next, BehaviorTreeFlowResult type = BehaviorTreeFlowResult.Success, bool consumed = true)
        {
            NextConnection = next;
            NextBlock = next?.Owner;
            Type = type;
            Consumed = consumed;
        }
    }

    public abstract class ActionBlock
    {
        protected string m_Name;
        protected List<Connection> m_Connections = new List<Connection>();
        protected List<string> m_Outputs = new List<string>();

        protected ActionBlock()
        {
            m_Name = GetType().Name;
            InfoConnection = new Connection("Info", this, ConnectionType.Parameter);
        }

        public event EventHandler Changed;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public bool IsSwitchNode { get; set; }

        public Connection InfoConnection { get; }

        public IEnumerable<Connection> Connections
        {
            get { return m_Connections; }
        }

        public virtual string Text
        {
            get { return m_Name; }
        }

        public virtual void Init() { }

        public virtual void Init(IScriptContext context) { Init(); }

        /// <summary>Runs the block; by default the flow goes on through its first output.</summary>
        public virtual void Run(Connection input, IScriptContext context, RunResult result)
        {
            result.Set(m_Connections.FirstOrDefault(c => c.Type == ConnectionType.Out));
        }

        public Connection AddConnection(string name, ConnectionType type, Type valueType)
        {
            var c = new Connection(name, this, type, valueType);
            m_Connections.Add(c);
            return c;
        }

        public Connection CreateConnection(string name, Connection.Direction direction, Type valueType)
        {
            return AddConnection(name, direction == Connection.Direction.IN ? ConnectionType.In : ConnectionType.Out, valueType);
        }

        public Connection AddInput(string name) { return AddConnection(name, ConnectionType.In, typeof(bool)); }

        public Connection AddOutput(string name) { return AddConnection(name, ConnectionType.Out, typeof(bool)); }

        public Connection AddResult(string name, Type valueType) { return AddConnection(name, ConnectionType.Result, valueType); }

        public Connection AddParameter(string name, Type valueType, bool optional) { return AddConnection(name, ConnectionType.Parameter, valueType); }

        public SequenceProperty<T> AddProperty<T>(string name, bool visible, bool connectable, string description)
        {
            return new SequenceProperty<T>(name, connectable ? AddParameter(name, typeof(T), true) : null);
        }

        /// <summary>Keeps the given connections, in that order.</summary>
        public void RefreshConnections(IEnumerable<Connection> connections)
        {
            m_Connections = connections.ToList();
            OnChanged();
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SequenceBlockAttribute : Attribute
    {
        public SequenceBlockAttribute(string name, string category) { Name = name; Category = category; }
        public string Name { get; }
        public string Category { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class BlockPropertyAttribute : Attribute { }
}
