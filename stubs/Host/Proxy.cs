// Part of the host stand-in (stands in for the desktop host program): the proxy that hands its objects to the add-ins, and their event sources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Host
{
	/// <summary>
	/// Shows a stand-in object as the PBObjLib, PBSymLib, XYPlot and SQCSymbol interfaces named as its class and base classes
	/// (class Display as PBObjLib.Display, Value as PBSymLib.Value, Font as PBObjLib.IDualFont, ...) and forwards each call to the target's public member of the same name
	/// and argument count. One proxy per target, so the add-ins see the same object every time. VB late binding,
	/// which asks an object for IDynamicMetaObjectProvider first, reaches the target's members by reflection.
	/// </summary>
	public class Proxy : RealProxy, IRemotingTypeInfo
	{
		static readonly ConditionalWeakTable<object, Proxy> proxies = new ConditionalWeakTable<object, Proxy>();
		readonly object target;
		readonly Type[] coclasses;
		readonly Dictionary<Type, object> providers = new Dictionary<Type, object>();

		// A type of each library whose interfaces the stand-in classes are shown as.
		static readonly Type[] libraries = { typeof(PBObjLib.Application), typeof(PBSymLib.Value), typeof(global::XYPlot.XYTag), typeof(global::SQCSymbol.SQCSymbolDefinition) };

		Proxy(object target) : base(typeof(MarshalByRefObject))
		{
			this.target = target;
			var types = new List<Type>();
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				types.AddRange(libraries.Select(l => l.Assembly.GetType(l.Namespace + "." + t.Name)));
				types.Add(typeof(PBObjLib.Application).Assembly.GetType("PBObjLib.IDual" + t.Name));
			}
			coclasses = types.Where(t => t != null).ToArray();
		}

		/// <summary>The add-ins' view of a stand-in object; other values pass unchanged.</summary>
		public static object Wrap(object o) => o is Obj ? proxies.GetValue(o, t => new Proxy(t)).GetTransparentProxy() : o;

		internal static object Unwrap(object o) => RemotingServices.IsTransparentProxy(o) && RemotingServices.GetRealProxy(o) is Proxy p ? p.target : o;

		public string TypeName { get => target.GetType().FullName; set { } }

		public bool CanCastTo(Type type, object o) => type.IsInstanceOfType(target) || coclasses.Any(type.IsAssignableFrom) || type == typeof(IDynamicMetaObjectProvider);

		public override IMessage Invoke(IMessage msg)
		{
			var call = (IMethodCallMessage)msg;
			object[] args = call.Args.Select(Unwrap).ToArray();
			try
			{
				object result;
				Type declaring = call.MethodBase.DeclaringType;
				var events = declaring.GetCustomAttribute<ComEventInterfaceAttribute>();
				if (declaring == typeof(IDynamicMetaObjectProvider))
					result = new LateBound((Expression)args[0], GetTransparentProxy(), target);
				else if (events != null)
				{
					// += on an _Event interface goes through its event provider, as the runtime does
					// for a COM object; the provider advises a sink helper on the target.
					object provider;
					lock (providers)
						if (!providers.TryGetValue(declaring, out provider))
							providers[declaring] = provider = Activator.CreateInstance(events.EventProvider, target);
					result = events.EventProvider.GetMethod(call.MethodName).Invoke(provider, args);
				}
				else
				{
					MethodInfo method = target.GetType().GetMethods().FirstOrDefault(m => m.Name == call.MethodName && m.GetParameters().Length == args.Length)
						?? throw new NotImplementedException("Host stand-in: " + target.GetType().Name + "." + call.MethodName);
					result = method.Invoke(target, args);
				}
				return new ReturnMessage(Wrap(result), args.Select(Wrap).ToArray(), args.Length, call.LogicalCallContext, call);
			}
			catch (TargetInvocationException e)
			{
				return new ReturnMessage(e.InnerException, call);
			}
			catch (Exception e)
			{
				return new ReturnMessage(e, call);
			}
		}
	}

	/// <summary>
	/// VB late binding on a proxied object: a member read, call or write goes to the target's public
	/// member of that name (any case) by reflection; a property read with arguments indexes its value
	/// through the value's Item.
	/// </summary>
	class LateBound : DynamicMetaObject
	{
		readonly object target;

		internal LateBound(Expression expression, object proxy, object target) : base(expression, BindingRestrictions.GetInstanceRestriction(expression, proxy), proxy)
		{
			this.target = target;
		}

		DynamicMetaObject Call(string method, string name, DynamicMetaObject[] args, Type returnType, DynamicMetaObject value = null)
		{
			Expression call = Expression.Call(typeof(LateBound).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static), Expression.Constant(target), Expression.Constant(name),
				Expression.NewArrayInit(typeof(object), args.Concat(value == null ? new DynamicMetaObject[0] : new[] { value }).Select(a => Expression.Convert(a.Expression, typeof(object)))));
			return new DynamicMetaObject(returnType == typeof(void) ? (Expression)Expression.Block(call, Expression.Default(typeof(void))) : Expression.Convert(call, returnType), Restrictions);
		}

		public override DynamicMetaObject BindGetMember(GetMemberBinder binder) => Call(nameof(Get), binder.Name, new DynamicMetaObject[0], binder.ReturnType);

		public override DynamicMetaObject BindInvokeMember(InvokeMemberBinder binder, DynamicMetaObject[] args) => Call(nameof(Get), binder.Name, args, binder.ReturnType);

		public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value) => Call(nameof(Set), binder.Name, new DynamicMetaObject[0], binder.ReturnType, value);

		static object Get(object target, string name, object[] args)
		{
			MemberInfo member = target.GetType().GetMember(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
				.FirstOrDefault(m => m is PropertyInfo || m is MethodInfo method && method.GetParameters().Length == args.Length)
				?? throw new MissingMemberException(target.GetType().Name, name);
			if (member is MethodInfo call)
				return call.Invoke(target, call.GetParameters().Select((p, i) => p.ParameterType.IsByRef || args[i] == null ? args[i] : Convert.ChangeType(args[i], p.ParameterType)).ToArray());
			object value = ((PropertyInfo)member).GetValue(target);
			return args.Length == 0 ? value : Get(value, "Item", args);
		}

		static object Set(object target, string name, object[] args)
		{
			PropertyInfo property = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) ?? throw new MissingMemberException(target.GetType().Name, name);
			property.SetValue(target, Convert.ChangeType(args[0], property.PropertyType));
			return args[0];
		}
	}

	/// <summary>
	/// Base of the stand-in objects: a connection point container whose one connection point (the
	/// object itself) serves the event interface given, if any.
	/// </summary>
	public abstract class Obj : IConnectionPointContainer, IConnectionPoint
	{
		readonly Type events;
		readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
		int nextCookie;

		protected Obj(Type events = null)
		{
			this.events = events;
		}

		/// <summary>The name a collection finds the object by.</summary>
		internal virtual string Key => null;

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => ppCP = events != null && riid == events.GUID ? this : null;

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException("Host stand-in: EnumConnectionPoints");

		public void GetConnectionInterface(out Guid pIID) => pIID = events.GUID;

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			lock (sinks)
				sinks[pdwCookie = nextCookie++] = pUnkSink;
		}

		public void Unadvise(int dwCookie)
		{
			lock (sinks)
				sinks.Remove(dwCookie);
		}

		public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException("Host stand-in: EnumConnections");

		/// <summary>
		/// Calls the event method on every sink through its interface whose GUID is the event
		/// interface's; returns the arguments, changed by sinks where they are ref.
		/// </summary>
		internal object[] Raise(string name, params object[] args)
		{
			object[] list;
			lock (sinks)
				list = sinks.Values.ToArray();
			for (int i = 0; i < args.Length; i++)
				args[i] = Proxy.Wrap(args[i]);
			foreach (object sink in list)
			{
				try
				{
					sink.GetType().GetInterfaces().FirstOrDefault(t => t.GUID == events.GUID)?.GetMethod(name)?.Invoke(sink, args);
				}
				catch (TargetInvocationException e)
				{
					Console.Error.WriteLine("Host: " + name + " sink " + sink.GetType() + ": " + e.InnerException);
				}
			}
			return args;
		}
	}

	/// <summary>A collection: Item takes a 1-based index or a name and gives null when none matches.</summary>
	public abstract class Items<T> : Obj where T : Obj
	{
		internal readonly List<T> List = new List<T>();

		public int Count => List.Count;

		/// <summary>The items as the add-ins see them.</summary>
		public IEnumerator GetEnumerator() => List.Select(Proxy.Wrap).GetEnumerator();

		public T Item(object selector)
		{
			if (selector is string name)
				return List.Find(x => string.Equals(x.Key, name, StringComparison.OrdinalIgnoreCase));
			int i = Convert.ToInt32(selector);
			return i >= 1 && i <= List.Count ? List[i - 1] : null;
		}
	}
}
