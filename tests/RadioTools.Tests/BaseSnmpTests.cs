/*
 * Integration tests that run the app's SNMP client and the SharpSnmpLib helpers against the agent
 * provided by the Snmpd fixture. Each test gets a client from the fixture with v2c or v3
 * credentials and checks that GetNext, Walk, GetBulk and the library's BulkWalk agree on the
 * system group. It then writes a text object and reads it back. The failure test expects a wrong
 * community to surface as a TimeoutException and a wrong v3 password as a report error.
 */
using System;
using System.Linq;
using System.Net;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so classes that change the same agent
    /// objects cannot interleave.
    /// </summary>
    [Collection("snmpd")]
    public class BaseSnmpTests
    {
        /// <summary>
        /// The standard MIB-2 system group; every GetNext, walk and bulk check here starts from it.
        /// </summary>
        private const string SystemGroup = "1.3.6.1.2.1.1";
        /// <summary>
        /// Both the v2c and the v3 tests write this object, so each test only reads back what it
        /// has just written.
        /// </summary>
        private const string WritableText = "1.3.6.1.4.1.26543.2.5.10.1.1.3.1";
        private readonly Snmpd snmpd;

        public BaseSnmpTests(Snmpd snmpd)
        {
            this.snmpd = snmpd;
        }

        [Fact]
        public void V2cGetWalkBulkAndSetReadBack()
        {
            var snmp = snmpd.V2c("private");

            // GetNext on sysContact.0 (.4.0) returns the next instance in OID order, sysName.0
            // (.5.0).
            Assert.Equal("1.3.6.1.2.1.1.5.0", snmp.GetNext(SystemGroup + ".4.0").Id.ToString());
            var walk = snmp.Walk(SystemGroup).ToList();
            Assert.True(walk.Count > 5);
            Assert.All(walk, v => Assert.StartsWith(SystemGroup + ".", v.Id.ToString()));
            // A bulk request on one OID with 5 repetitions returns its five successors, so they
            // must equal the first five walked ids in the same order.
            var bulk = snmp.GetBulk(new[] { SystemGroup }, 5);
            Assert.Equal(walk.Take(5).Select(v => v.Id.ToString()), bulk.Select(v => v.Id.ToString()));
            var system = new ObjectIdentifier(SystemGroup);
            // The library's bulk walk over the same subtree, fetched in several requests, must
            // list exactly the ids the plain walk found.
            var bulkWalk = SnmpHelper.BulkWalk(VersionCode.V2, new IPEndPoint(IPAddress.Loopback, snmpd.Port), new OctetString("private"),
                system, system, 2000, 4, WalkMode.WithinSubtree, null, null);
            Assert.Equal(walk.Select(v => v.Id.ToString()), bulkWalk.Select(v => v.Id.ToString()));
            // The agent's MIB view ends in this subtree, so its walk ends at the end of the view.
            Assert.All(snmp.Walk("1.3.6.1.6.3").ToList(), v => Assert.StartsWith("1.3.6.1.6.3.", v.Id.ToString()));

            Assert.True(snmp.Set(WritableText, new OctetString("v2c written"), true));
            // ResultToString must turn the returned octet string back into the plain text that was
            // written.
            Assert.Equal("v2c written", BaseSnmp.ResultToString(snmp.Get(WritableText)));
        }

        /// <summary>
        /// Each row pairs a user with its digest, privacy protocol and both passwords, so the agent
        /// must hold the same credentials for that user.
        /// </summary>
        [Theory]
        [InlineData("md5desUser", AuthenticationDigests.MD5, "md5desAuthPass", PrivacyProtocols.DES, "md5desPrivPass")]
        [InlineData("shaaesUser", AuthenticationDigests.SHA1, "shaaesAuthPass", PrivacyProtocols.AES128, "shaaesPrivPass")]
        public void V3AuthPrivGetWalkAndSetReadBack(string user, AuthenticationDigests digest, string authPassword, PrivacyProtocols privacy, string key)
        {
            var snmp = snmpd.V3(user, digest, authPassword, privacy, key);

            // A v3 Get's ToString and ResultToString on a GetNext result must give the same text
            // for sysName.0.
            Assert.Equal(snmp.Get("1.3.6.1.2.1.1.5.0").ToString(), BaseSnmp.ResultToString(snmp.GetNext(SystemGroup + ".4.0").Data));
            // Equal counts show the v3 user's view covers the whole system group, as the v2c
            // community's does.
            Assert.Equal(snmpd.V2c("private").Walk(SystemGroup).Count(), snmp.Walk(SystemGroup).Count());
            Assert.Equal(3, snmp.GetBulk(new[] { SystemGroup }, 3).Count);
            var endpoint = new IPEndPoint(IPAddress.Loopback, snmpd.Port);
            var system = new ObjectIdentifier(SystemGroup);
            // SNMPv3 needs a privacy provider built from the same credentials and a discovery
            // report from the agent, fetched first, before the bulk walk can send authenticated
            // requests.
            var bulkWalk = SnmpHelper.BulkWalk(VersionCode.V3, endpoint, new OctetString(user), system, system, 2000, 4, WalkMode.WithinSubtree,
                SnmpHelper.GetPrivacyProvider(digest, authPassword, privacy, key), Messenger.GetNextDiscovery(SnmpType.GetBulkRequestPdu).GetResponse(2000, endpoint));
            Assert.Equal(snmp.Walk(SystemGroup).Select(v => v.Id.ToString()), bulkWalk.Select(v => v.Id.ToString()));

            Assert.True(snmp.Set(WritableText, new OctetString(user), true));
            // Reading back through a separate v2c client shows the v3 write reached the agent
            // itself.
            Assert.Equal(user, BaseSnmp.ResultToString(snmpd.V2c("private").Get(WritableText)));
        }

        [Fact]
        public void WrongCommunityTimesOutAndWrongPasswordIsReported()
        {
            // A radio that answered a Get or a GetNext still reports a later timeout.
            var snmp = snmpd.V2c("private");
            // A second client lets both the Get path and the GetNext path be checked after an
            // earlier successful reply.
            var next = snmpd.V2c("private");
            Assert.NotNull(snmp.Get("1.3.6.1.2.1.1.5.0"));
            Assert.NotNull(next.GetNext(SystemGroup));
            // The agent does not answer a wrong community, so only a timeout can show it; 500 ms
            // keeps that wait short.
            snmp.ReadCommunity = next.ReadCommunity = "wrong";
            snmp.Timeout = next.Timeout = 500;
            Assert.Throws<System.TimeoutException>(() => snmp.Get("1.3.6.1.2.1.1.5.0"));
            Assert.Throws<System.TimeoutException>(() => next.GetNext(SystemGroup));

            // With a wrong authentication password the agent answers with a report PDU, and that
            // answer surfaces as the exception checked below.
            var v3 = snmpd.V3("md5desUser", AuthenticationDigests.MD5, "not the password", PrivacyProtocols.DES, "md5desPrivPass");
            var error = Assert.ThrowsAny<Exception>(() => v3.Get("1.3.6.1.2.1.1.5.0"));
            Assert.StartsWith("Report error.", error.Message);
        }
    }
}
