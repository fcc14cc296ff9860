// The base of the add-ins' document event handlers (Part/Assembly/DrawingEventHandler), missing in both 002_TaltaZo
// and 003_ZalneVel and written once here. It stands in the global namespace so that both add-ins' handlers find it
// by its plain name; 002 compiles this file by a link.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using SolidWorks.Interop.sldworks;

/// <summary>What a document handler needs from its add-in: the application and the add-in's table of handled documents.</summary>
public interface IDocumentEventHost
{
    ISldWorks SwApp { get; }
    bool DetachModelEventHandler(ModelDoc2 modDoc);
}

public class DocumentEventHandler
{
    protected ISldWorks iSwApp;
    protected ModelDoc2 document;
    protected IDocumentEventHost userAddin;
    protected Hashtable openModelViews = new Hashtable();
    private readonly List<KeyValuePair<EventInfo, Delegate>> hooks = new List<KeyValuePair<EventInfo, Delegate>>();

    public DocumentEventHandler(ModelDoc2 modDoc, IDocumentEventHost addin)
    {
        document = modDoc;
        userAddin = addin;
        iSwApp = addin.SwApp;
    }

    /// <summary>
    /// Hooks each document event to the handler method named after it: the event's own name, "doc_" + name, or
    /// "On" + name without its "Notify" ending (DestroyNotify -> OnDestroy), with the event's parameters.
    /// </summary>
    public virtual bool AttachEventHandlers()
    {
        foreach (EventInfo e in ((object)document).GetType().GetEvents())
        {
            Type[] parameters = Array.ConvertAll(e.EventHandlerType.GetMethod("Invoke").GetParameters(), p => p.ParameterType);
            string bare = e.Name.EndsWith("Notify") ? e.Name.Substring(0, e.Name.Length - 6) : e.Name;
            foreach (string name in new[] { e.Name, "doc_" + e.Name, "On" + bare })
            {
                MethodInfo method = GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, parameters, null);
                if (method == null) continue;
                Delegate hook = Delegate.CreateDelegate(e.EventHandlerType, this, method);
                e.AddEventHandler(document, hook);
                hooks.Add(new KeyValuePair<EventInfo, Delegate>(e, hook));
                break;
            }
        }
        return true;
    }

    /// <summary>Unhooks the document's events and its views and removes the document from the add-in's table.</summary>
    public virtual bool DetachEventHandlers()
    {
        foreach (KeyValuePair<EventInfo, Delegate> hook in hooks)
        {
            hook.Key.RemoveEventHandler(document, hook.Value);
        }
        hooks.Clear();
        openModelViews.Clear();
        userAddin.DetachModelEventHandler(document);
        return true;
    }

    public bool DetachModelViewEventHandler(ModelView mView)
    {
        openModelViews.Remove(mView);
        return true;
    }
}
