/*
 * Runs DNS lookups off the calling thread and reports the results through callbacks that the
 * caller supplies. Each public method wraps DoResolveHost in a delegate and starts it with
 * BeginInvoke. It also passes a state object that holds that delegate and the callback. The
 * matching completion method gets the state back, calls EndInvoke, and invokes the callback only
 * when a host entry was returned.
 */
using System;
using System.Net;

internal sealed class HostResolver
{
    private delegate IPHostEntry ResolveHostFunc(string name);

    /// <summary>
    /// Keeps the delegate with the request so that the completion method can call EndInvoke on the
    /// same instance that began the lookup.
    /// </summary>
    private class LookupStateBase
    {
        public ResolveHostFunc Resolver;

        public LookupStateBase(ResolveHostFunc pWork)
        {
            Resolver = pWork;
        }
    }
    private sealed class AddressLookupState : LookupStateBase
    {
        public AddressListCallback AddressListHandler;

        public AddressLookupState(ResolveHostFunc pWork, AddressListCallback pResolvedCallback) : base(pWork)
        {
            AddressListHandler = pResolvedCallback;
        }
    }
    private sealed class HostNameLookupState : LookupStateBase
    {
        public HostNameCallback HostNameHandler;

        public HostNameLookupState(ResolveHostFunc pWork, HostNameCallback pHostCallback) : base(pWork)
        {
            HostNameHandler = pHostCallback;
        }
    }
    public delegate void HostNameCallback(string hostName);
    public delegate void AddressListCallback(IPAddress[] addresses);
    public HostResolver()
    {
    }
    public void ReverseLookupAsync(IPAddress pIPAddress, HostNameCallback pCallback)
    {
        HostNameLookupState asyncReply = new HostNameLookupState(new ResolveHostFunc(DoResolveHost), pCallback);
        // The address is passed in its string form; Dns.GetHostEntry treats an IP string as a
        // reverse lookup.
        asyncReply.Resolver.BeginInvoke(pIPAddress.ToString(), QueryStringCallback, asyncReply);
    }
    private void QueryStringCallback(IAsyncResult pAsyncResult)
    {
        try
        {
            HostNameLookupState pAsyncReply = ((HostNameLookupState) pAsyncResult.AsyncState);
            IPHostEntry ipHost = pAsyncReply.Resolver.EndInvoke(pAsyncResult);

            if (ipHost != null)
            {
                // Runs on the worker thread, not on the caller's thread; anything the handler
                // throws is caught and dropped below.
                pAsyncReply.HostNameHandler(ipHost.HostName);
            }
        }
        catch (Exception)
        {
        }
        
    }
    private IPHostEntry DoResolveHost(string name)
    {
        try
        {
            return Dns.GetHostEntry(name);
        }
        catch
        {
            // Every failure becomes null, so the caller gets no callback at all when resolution
            // fails.
            return null;
        }
    }
    public void LookupAddressesAsync(string hostName, AddressListCallback pCallback)
    {
        AddressLookupState asyncReply = new AddressLookupState(new ResolveHostFunc(DoResolveHost), pCallback);
        asyncReply.Resolver.BeginInvoke(hostName, QueryIPCallback, asyncReply);
    }
    private void QueryIPCallback(IAsyncResult pAsyncResult)
    {
        try
        {
            AddressLookupState pAsyncReply = ((AddressLookupState) pAsyncResult.AsyncState);
            IPHostEntry ipHost = pAsyncReply.Resolver.EndInvoke(pAsyncResult);

            if (ipHost != null)
            {
                pAsyncReply.AddressListHandler.Invoke(ipHost.AddressList);
            }
        }
        catch
        {
        }
        
    }
}
