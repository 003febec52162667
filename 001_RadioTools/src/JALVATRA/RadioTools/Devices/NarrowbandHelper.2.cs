/*
 * Reads a list of radio registers through a DLinkManager one at a time, retrying each, and hands
 * back a RegisterResponse per register as soon as it is read. RegisterResponse carries the
 * register number with either the messages received or the exception that ended the retries.
 * GetIterator is lazy: no request is sent until the caller enumerates. Work placed after a yield,
 * such as the register swap that follows register 102, runs only when the next item is requested.
 * It keeps every response it produces so it can cap the number of channel-setting responses.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Common.Entities;
using JALVATRA.RadioTools.Core.DLink;
using JALVATRA.RadioTools.Devices.Entities;
using JALVATRA.RadioTools.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace JALVATRA.RadioTools.Devices
{
    public static partial class NarrowbandHelper
    {
        /// <summary>
        /// Result of reading one register. On failure, Messages holds a single null entry and
        /// Exception is set. The parameterless constructor leaves Register null.
        /// </summary>
        public class RegisterResponse
        {
            public RegisterResponse()
            {
            }
            public RegisterResponse(int reg, IList<DLinkMessage> msgs, Exception ex)
            {
                Register = reg;
                Messages = msgs;
                Exception = ex;
            }
            /// <summary>
            /// Wraps one message in a one-element list even when msg is null, which is why readers
            /// check Messages[0] for null.
            /// </summary>
            public RegisterResponse(int reg, DLinkMessage msg, Exception ex) : this(reg, new List<DLinkMessage>() { msg }, ex) { }

            public int? Register { get; set; }
            public IList<DLinkMessage> Messages { get; set; }
            public Exception Exception { get; set; }
        }

        private static IEnumerable<RegisterResponse> GetIterator(PollOptions pollOptions, int retries, DLinkManager man, int maxChannelSettings, params int[] regs)
        {
            List<RegisterResponse> msgs = new List<RegisterResponse>();
            // Copied so entries can be changed while the list is walked; entries of 0 or less are
            // skipped.
            List<int> skReg = new List<int>(regs);
            RegisterResponse responseInner = null;
            // Re-counted on each pass. Once maxChannelSettings responses for the channel-setting
            // register have been collected, failed ones included, the remaining registers are not
            // read. With maxChannelSettings of 0 or less, nothing is read.
            for (int i = 0; i < skReg.Count && msgs.Count(r => r.Register == RadioDeviceSnmpNarrowbandV2.NarrowbandSerialChannelSetting) < maxChannelSettings; i++)
            {
                int reg = skReg[i];
                if (reg > 0)
                {
                    LogHelper.Logger.Info("Getting message {0}", DLinkRegisters.GetRegisterDescription(reg));
                    LogHelper.Logger.Trace("Getting Register 0x{0}", reg.ToString("x"));
                    Exception ex = null;
                    responseInner = null;
                    // With retries of 0 or less, no request is made and nothing is yielded for
                    // this register.
                    int retry = retries;
                    while (retry-- > 0)
                    {
                        try
                        {
                            switch (reg)
                            {
                                case 352:
                                    {
                                        var dlmgs = ReadOwnerInfo(man, 1);
                                        responseInner = new RegisterResponse(reg, dlmgs, null);
                                        break;
                                    }
                                case 100:
                                    {
                                        // When more than 10 registers are requested, register 100
                                        // is read once, without the wait-and-retry below.
                                        if (skReg.Count > 10)
                                        {
                                            DLinkMessage msg = man.Get(reg);
                                            responseInner = new RegisterResponse(reg, msg, null);
                                            break;
                                        }
                                        // Up to three reads. A reply is kept unless it has message
                                        // type 25430000 and data 151. After the first such reply
                                        // the loop waits 6000 ms, after the second 2000 ms. After
                                        // the third it ends with neither response nor exception,
                                        // so nothing is yielded for register 100.
                                        int iRetries = 3;
                                        while (iRetries-- > 0)
                                        {
                                            DLinkMessage msg = man.Get(reg);
                                            if (msg.MessageType != "25430000")
                                            {
                                                responseInner = new RegisterResponse(reg, msg, null);
                                                break;
                                            }
                                            if (Hex.ConvertToInt(msg.HexData) != 151)
                                            {
                                                responseInner = new RegisterResponse(reg, msg, null);
                                                break;
                                            }
                                            else
                                            {
                                                if (iRetries > 0)
                                                    Thread.Sleep(iRetries == 2 ? 6000 : 2000);
                                            }
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        DLinkMessage msg = man.Get(reg);
                                        responseInner = new RegisterResponse(reg, msg, null);
                                        break;
                                    }
                            }
                            // A successful attempt clears an exception left by an earlier one and
                            // ends the retries, even when it produced no response.
                            ex = null;
                            break;
                        }
                        catch (Exception iex)
                        {
                            ex = iex;
                            LogHelper.Logger.Error(iex, "Failed to Get {0}.", DLinkRegisters.GetRegisterDescription(reg));
                            LogHelper.Logger.Trace(iex, "Get 0x{0}", reg.ToString("x"));
                        }
                    }

                    // Reached only when every attempt threw. The last exception is yielded with a
                    // null message, so the caller still sees this register.
                    if (ex != null)
                    {
                        responseInner = new RegisterResponse(reg, (DLinkMessage)null, ex);
                    }
                    if (responseInner != null)
                    {
                        // Stored before yielding so that the channel-setting count in the loop
                        // condition includes it.
                        msgs.Add(responseInner);
                        yield return responseInner;

                        if (responseInner.Messages != null && responseInner.Messages.Count > 0 && responseInner.Messages[0] != null
                            && responseInner.Messages[0].MessageType == "25430000" && reg == 102)
                        {
                            // Update Narrowband from Voltage to Bandwidth
                            string message = Hex.ConvertToString(responseInner.Messages[0].HexData);
                            LogHelper.Logger.Trace("Freewave Narrowband: {0}", message);
                            if (message.IndexOf("voltage=", System.StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                // Finds the first 0x61 entry anywhere in the list. Only an entry
                                // the loop has not yet reached changes what is read; it becomes
                                // 1296 or 0, and 0 is skipped.
                                int rIndex = skReg.IndexOf(0x61);
                                if (rIndex != -1)
                                {
                                    skReg[rIndex] = ((pollOptions & PollOptions.PollTransNET_Voltage) == PollOptions.PollTransNET_Voltage) ? 1296 : 0; // bandwidth : voltage
                                }
                            }
                        }
                    }

                    responseInner = null;
                }
            }
        }
    }
}
