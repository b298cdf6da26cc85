using System;
using System.Reflection;

namespace SolbeTix.Wpf.Extensions.EventsHandlers.WeakAction;

/// <summary>
/// An action whose target is held weakly, so a view model handing it on is not kept alive by it.
/// Once the target is collected, Execute does nothing.
/// </summary>
public class WeakAction<T>
{
    private readonly MethodInfo _method;
    private readonly WeakReference _target;

    public WeakAction(Action<T> action)
    {
        _method = action.Method;
        _target = action.Target == null ? null : new WeakReference(action.Target);
    }

    public void Execute(T parameter)
    {
        object target = _target?.Target;
        if (_target == null || target != null)
        {
            _method.Invoke(target, new object[] { parameter });
        }
    }
}

/// <summary>
/// A function whose target is held weakly; once the target is collected, Execute gives default.
/// </summary>
public class WeakFunc<T>
{
    private readonly MethodInfo _method;
    private readonly WeakReference _target;

    public WeakFunc(Func<T> func)
    {
        _method = func.Method;
        _target = func.Target == null ? null : new WeakReference(func.Target);
    }

    public T Execute()
    {
        object target = _target?.Target;
        if (_target == null || target != null)
        {
            return (T)_method.Invoke(target, null);
        }

        return default;
    }
}
