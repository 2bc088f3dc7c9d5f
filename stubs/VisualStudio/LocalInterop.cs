// Stand-in for Visual Studio, which can't be had here. This file holds the bridge that hands the
// stand-in's VSLangProj objects to the core (Telerik) as the core's own local interop interfaces.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VisualStudio.StandIn
{
    /// <summary>
    /// The core declares VSLangProj.VSProject, References, Reference and VSLangProj80.Reference3
    /// itself, as [TypeIdentifier] copies of the interop interfaces. The .NET runtime on Windows
    /// takes such a copy for the interop type; Mono does not, so an object implementing the interop
    /// interface fails the core's casts, and C# cannot implement the copies outside the core (the
    /// compiler swaps them for the interop types). This proxy passes as the core's copy and as every
    /// interop interface the stand-in object implements, and forwards each call to the stand-in
    /// object's member of the same interface and name. Interfaces of the core that come back are
    /// wrapped in turn, also as the items of an enumerator.
    /// </summary>
    sealed class LocalInterop : RealProxy, IRemotingTypeInfo
    {
        static readonly Assembly CoreAssembly = typeof(Telerik.VSX.Internal.AssemblyWrap).Assembly;

        readonly object target;
        readonly Type localType;

        LocalInterop(object target, Type localType)
            : base(typeof(MarshalByRefObject))
        {
            this.target = target;
            this.localType = localType;
        }

        /// <summary>
        /// The target as the core's interface of the given full name; the target itself when it is
        /// null or the core has no such interface.
        /// </summary>
        public static object Wrap(object target, string interfaceName)
        {
            var localType = CoreAssembly.GetType(interfaceName);
            if (target == null || localType == null)
            {
                return target;
            }

            return new LocalInterop(target, localType).GetTransparentProxy();
        }

        string IRemotingTypeInfo.TypeName
        {
            get { return this.localType.FullName; }
            set { }
        }

        bool IRemotingTypeInfo.CanCastTo(Type fromType, object o)
        {
            return fromType.IsInstanceOfType(this.target) || FindInterface(this.target.GetType(), fromType) != null;
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (MethodInfo)call.MethodBase;
            var args = call.Args;
            for (int i = 0; i < args.Length; i++)
            {
                args[i] = Unwrap(args[i]);
            }

            try
            {
                var result = this.Resolve(method).Invoke(this.target, args);
                return new ReturnMessage(WrapResult(result, method), args, args.Length, call.LogicalCallContext, call);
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

        MethodInfo Resolve(MethodInfo method)
        {
            if (method.DeclaringType.IsInstanceOfType(this.target))
            {
                return method;
            }

            var targetInterface = FindInterface(this.target.GetType(), method.DeclaringType);
            if (targetInterface != null)
            {
                int parameterCount = method.GetParameters().Length;
                foreach (var candidate in targetInterface.GetMethods())
                {
                    if (candidate.Name == method.Name && candidate.GetParameters().Length == parameterCount)
                    {
                        return candidate;
                    }
                }
            }

            throw new NotImplementedException(method.DeclaringType.FullName + "." + method.Name);
        }

        static Type FindInterface(Type type, Type like)
        {
            foreach (var candidate in type.GetInterfaces())
            {
                if (candidate.FullName == like.FullName)
                {
                    return candidate;
                }
            }

            return null;
        }

        static object Unwrap(object value)
        {
            if (value != null && RemotingServices.IsTransparentProxy(value))
            {
                var bridge = RemotingServices.GetRealProxy(value) as LocalInterop;
                if (bridge != null)
                {
                    return bridge.target;
                }
            }

            return value;
        }

        static object WrapResult(object result, MethodInfo method)
        {
            var declaredType = method.ReturnType;
            if (result == null)
            {
                return null;
            }

            if (declaredType.IsInterface && declaredType.Assembly == CoreAssembly && !declaredType.IsInstanceOfType(result))
            {
                return new LocalInterop(result, declaredType).GetTransparentProxy();
            }

            // A collection of the core is enumerated as the type its Item method returns.
            var enumerator = result as IEnumerator;
            var itemMethod = method.DeclaringType.GetMethod("Item");
            if (enumerator != null && method.DeclaringType.Assembly == CoreAssembly && itemMethod != null && itemMethod.ReturnType.Assembly == CoreAssembly)
            {
                return new LocalEnumerator(enumerator, itemMethod.ReturnType);
            }

            return result;
        }

        sealed class LocalEnumerator : IEnumerator
        {
            readonly IEnumerator inner;
            readonly Type itemType;

            public LocalEnumerator(IEnumerator inner, Type itemType)
            {
                this.inner = inner;
                this.itemType = itemType;
            }

            public object Current
            {
                get
                {
                    var item = this.inner.Current;
                    return item == null ? null : new LocalInterop(item, this.itemType).GetTransparentProxy();
                }
            }

            public bool MoveNext()
            {
                return this.inner.MoveNext();
            }

            public void Reset()
            {
                this.inner.Reset();
            }
        }
    }
}
