// Does a host's part for the navigator (002): creates the repository manager and the query objects
// by their ProgIDs, listens to the search events and prints what they bring.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Microsoft.VisualBasic;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix.Navigator;

/// <summary>
/// Each mode creates its objects by ProgID through Interaction.CreateObject, so all of them need
/// the MeldaLix servers registered. Any exception thrown in the try block, including a missing
/// argument, is reported by the catch below with exit code 2.
/// </summary>
class Program
{
    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("NavigatorExample folders | search <folder|*> <label|*> <from|*> <to|*> [types] [stop]");
            Console.WriteLine("                 | searchplugins|browseplugins [add <progid> <description> | remove <progid>] | browse <folder> | gc");
            return 1;
        }
        try
        {
            // An unknown mode matches no case and still returns 0.
            switch (args[0])
            {
                case "folders":
                    foreach (VELTEVAN.MeldaLix.SearchFolders.ITRESearchFolder sf in NewManager().SearchFolders)
                    {
                        Console.WriteLine("{0} | {1} | director {2}{3}", sf.DisplayName, sf.Descriptor, sf.RepositoryDirector.Descriptor, sf.ReadOnly ? " | read-only" : "");
                    }
                    break;
                case "search":
                    return Search(args);
                case "searchplugins":
                    // The add, remove and list delegates are passed in so that Plugins serves
                    // search and browse plugins alike.
                    Plugins(args, new SearchPluginConfigurator().AddPlugin, new SearchPluginConfigurator().RemovePlugin, new SearchPluginConfigurator().GetPlugins);
                    break;
                case "browseplugins":
                    Plugins(args, new BrowsePluginConfigurator().AddPlugin, new BrowsePluginConfigurator().RemovePlugin, new BrowsePluginConfigurator().GetPlugins);
                    break;
                case "browse":
                    // args[1] is a folder descriptor, turned into a director by the factory. A
                    // null plugin is printed as "none".
                    ITRERepositoryBrowse browse = NewManager().BrowsePlugin(Director(args[1]));
                    Console.WriteLine("Browse plugin: {0}", browse == null ? "none" : browse.GetType().FullName);
                    break;
                case "gc":
                    ((IGarbageCollecta)Interaction.CreateObject("VELTEVAN.MeldaLix.GarbageCollecta")).DoGarbageCollect();
                    Console.WriteLine("Garbage collected.");
                    break;
            }
            return 0;
        }
        catch (Exception e)
        {
            // GetHRForException gives the HRESULT carried by the exception. For a failed COM call
            // this is the server's error code, printed as eight hex digits.
            Console.WriteLine("Error: {0} (0x{1:X8})", e.Message, System.Runtime.InteropServices.Marshal.GetHRForException(e));
            return 2;
        }
    }

    static ITRERepositoryManager NewManager()
    {
        return (ITRERepositoryManager)Interaction.CreateObject("VELTEVAN.MeldaLix.RepositoryManager");
    }

    static ITRERepositoryDirector Director(string folder)
    {
        return ((ITRERepositoryDirectorFactory)Interaction.CreateObject("VELTEVAN.MeldaLix.RepositoryDirectorFactory")).Create(folder);
    }

    /// <summary>
    /// Needs at least five arguments. A "*" leaves that field of the query unset.
    /// </summary>
    static int Search(string[] args)
    {
        ITREQuery query = (ITREQuery)Interaction.CreateObject("VELTEVAN.MeldaLix.QueryObjects.Query");
        // The director is cast to the TRERepositoryDirector class type, which is the type the
        // query's RepositoryDirector property takes.
        if (args[1] != "*") query.RepositoryDirector = (TRERepositoryDirector)Director(args[1]);
        if (args[2] != "*") query.Label = args[2];
        // Times use the invariant culture, so the same text parses the same on any machine.
        if (args[3] != "*") query.From = DateTime.Parse(args[3], CultureInfo.InvariantCulture);
        if (args[4] != "*") query.To = DateTime.Parse(args[4], CultureInfo.InvariantCulture);
        if (args.Length > 5) query.FilesOfType = args[5];
        // Stopping happens only when the seventh argument is exactly "stop".
        bool stop = args.Length > 6 && args[6] == "stop";

        // The events are subscribed through the RepositoryManager class type. All handlers are
        // attached before StartSearch so that no early event is missed.
        RepositoryManager manager = (RepositoryManager)NewManager();
        // SearchCompleted sets this event, and the main thread waits on it at the end of Search.
        ManualResetEvent completed = new ManualResetEvent(false);
        manager.SearchBegun += id => Console.WriteLine("SearchBegun {0}", id);
        manager.SearchError += (id, plugin, folder, code, message) => Console.WriteLine("SearchError {0}: {1} on {2}: 0x{3:X8} {4}", id, plugin, folder, code, message);
        manager.SearchResultFound += (id, result) =>
        {
            // Results hold no files themselves: each one is retrieved through the search plugin
            // that found it. StartTime and EndTime are file times, shown in local time.
            foreach (object o in ((ITRERepositorySearch)result.Plugin).Retrieve(result))
            {
                ITREContentFile file = (ITREContentFile)o;
                Console.WriteLine("SearchResultFound {0}: {1} | {2} | {3:yyyy-MM-dd HH:mm} - {4:yyyy-MM-dd HH:mm} | {5}", id, file.Label, file.ContentType,
                    DateTime.FromFileTime(file.StartTime), DateTime.FromFileTime(file.EndTime), file.Properties.GetProperty("Path"));
            }
            // With "stop", the search is stopped once the first result's files have been printed.
            if (stop)
            {
                manager.StopSearch(id);
            }
        };
        manager.SearchCompleted += (id, code, message) =>
        {
            Console.WriteLine("SearchCompleted {0}: 0x{1:X8} {2}", id, code, message);
            completed.Set();
        };
        // Search id 1 is the id that every handler above prints.
        manager.StartSearch(1, query);
        // Waits up to 30 seconds and returns 3 if SearchCompleted never came. Otherwise it returns
        // 0, whatever code the completion carried.
        return completed.WaitOne(30000) ? 0 : 3;
    }

    static void Plugins(string[] args, Action<string, string> add, Action<string> remove, Func<Dictionary<string, string>> list)
    {
        // The description defaults to the ProgID: "add X.Y" calls add("X.Y", "X.Y"). The list is
        // printed after any add or remove.
        if (args.Length > 2 && args[1] == "add") add(args[2], args.Length > 3 ? args[3] : args[2]);
        if (args.Length > 2 && args[1] == "remove") remove(args[2]);
        foreach (KeyValuePair<string, string> pair in list())
        {
            Console.WriteLine("{0} = {1}", pair.Key, pair.Value);
        }
    }
}
