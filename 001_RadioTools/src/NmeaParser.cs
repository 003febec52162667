/*
 * Parses a stream of NMEA bytes with a small state machine. FeedBytes and FeedByte gather each
 * sentence's header and parameter text into two reused byte buffers while XOR-ing a checksum, then
 * hand the finished sentence to DispatchSentence, which picks a parser by header. The parsers
 * write into the public Gga, Gsa, Gsv and Rmc fields, which callers read after feeding, and
 * ParseGsv reads Gsa to flag the satellites used in the solution. Parse state carries over between
 * calls, so the bytes of one stream must arrive in order and must not be interleaved with another
 * stream.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using JALVATRA.RadioTools.Navigation;
using JALVATRA.RadioTools.Navigation.NMEA;

internal sealed partial class NmeaParser
{
    /// <summary>
    /// Which part of a sentence the next byte belongs to; completing or abandoning a sentence
    /// returns it to SearchingForPacket.
    /// </summary>
    private ParseState state;
    /// <summary>
    /// Running XOR of the header bytes, the header delimiter and each parameter byte before the 42
    /// byte; reset to 0 at each start byte.
    /// </summary>
    private byte       checksum;
    /// <summary>
    /// Built from the two characters after the 42 byte, high nibble first.
    /// </summary>
    private byte       receivedChecksum;
    /// <summary>
    /// Write position shared by both buffers; reset to 0 when a sentence starts and again when the
    /// header ends.
    /// </summary>
    private int        fieldIndex;
    /// <summary>
    /// Counts the sentences handed to DispatchSentence, whatever their header; sentences that fail
    /// the checksum or overflow a buffer are not counted.
    /// </summary>
    private int        sentenceCount;

    //Temporary buffers for message parameters
    private byte[] fieldBuffer;
    /// <summary>
    /// Holds at most 255 parameter bytes plus a zero terminator, just as fieldBuffer holds at most
    /// 7 header bytes plus its terminator.
    /// </summary>
    private byte[] sentenceBuffer;


    /// <summary>
    /// Each accepted sentence overwrites the fields of its own type; only Gsv is created here.
    /// </summary>
    public GPGGAData Gga;
    public GPGSAData Gsa;
    public GPGSVData Gsv = new GPGSVData();
    public GPRMCData Rmc;

    public NmeaParser()
    {
        fieldBuffer = new Byte[8];
        sentenceBuffer = new Byte[256];
    }

    public Int32 SentenceCount()
    {
        return sentenceCount;
    }

    private void SetSentenceCount(Int32 value)
    {
        sentenceCount = value;
    }

    ///<summary>
    ///     NMEA message parsing - inputs serial characters until one of the
    ///     message types has been received and parsed.
    ///     Result available in the Gga, Gsa, Gsv or Rmc field (depending on type)
    ///</summary>
    public void FeedBytes(Byte[] data)
    {
        // A null array throws before any byte is read; because the state persists, a sentence may
        // be split across several calls.
        foreach (Byte value in data)
        {
            //Handle each incoming byte
            FeedByte(value);
        }
    }

    public void FeedByte(Byte value)
    {
        switch (state)
            //Current state
        {
            case ParseState.SearchingForPacket: //Searching for a packet...
                if (value == 36)
                {
                    //Start of packet ($)
                    checksum = 0;
                    fieldIndex = 0;
                    state = ParseState.ReadingHeader;
                }

                break;

            case ParseState.ReadingHeader: //Reading message header...
                // Any byte other than 44 and 42 is a header character; either of those two ends
                // the header.
                if (value != 44 && value != 42)
                {
                    fieldBuffer[fieldIndex++] = value; //Add it to the current message
                    checksum ^= value;

                    // Dropping the header at 8 stored bytes keeps the terminator write below at
                    // index 7 or lower inside the 8-byte buffer.
                    if (fieldIndex >= 8)
                    {
                        //Oversized message
                        state = ParseState.SearchingForPacket;
                    }
                }
                else
                {
                    // The zero byte marks where DecodeField stops, which hides longer header text
                    // left over from earlier sentences.
                    fieldBuffer[fieldIndex] = 0;
                    // The delimiter itself is folded into the checksum before parameter reading
                    // starts.
                    checksum ^= value;
                    fieldIndex = 0;
                    state = ParseState.ReadingParameters;
                }

                break;

            case ParseState.ReadingParameters: //Reading message parameters...
                // The 42 byte is not added to the checksum.
                if (value == 42)
                {
                    //Checksum delimiter (*)
                    sentenceBuffer[fieldIndex] = 0;
                    state = ParseState.ChecksumHighNibble;
                }
                else if (value == 13)
                {
                    //CR - end of message without checksum
                    sentenceBuffer[fieldIndex] = 0;
                    // With no checksum characters, the sentence is dispatched without
                    // verification.
                    DispatchSentence(DecodeField(fieldBuffer),
                                     sentenceBuffer);
                    state = ParseState.SearchingForPacket;
                }
                else
                {
                    checksum ^= value;
                    sentenceBuffer[fieldIndex] = value;

                    // Abandoning the sentence at 256 stored bytes keeps the terminator writes
                    // above at index 255 or lower.
                    if (++fieldIndex >= 256)
                    {
                        //Oversized message
                        state = ParseState.SearchingForPacket;
                    }
                }

                break;

            case ParseState.ChecksumHighNibble: //Checksum ms nibble...
                // Letters are read as uppercase A–F.
                if (value >= '0' && value <= '9')
                {
                    receivedChecksum = (Byte)((value - '0') << 4);
                }
                else
                {
                    receivedChecksum = (Byte)((value - 'A' + 10) << 4);
                }

                state = ParseState.ChecksumLowNibble;
                break;

            case ParseState.ChecksumLowNibble: //Checksum ls nibble...
                if (value >= '0' && value <= '9')
                {
                    // Example: '4' then 'F' gives 0x40 as the high nibble, then 70 - 65 + 10 = 15
                    // is ORed in, giving 0x4F (79).
                    receivedChecksum |= (Byte)(value - '0');
                }
                else
                {
                    receivedChecksum |= (Byte)(value - 'A' + 10);
                }

                // On a mismatch the sentence is dropped silently and not counted.
                if (checksum == receivedChecksum)
                {
                    //Verify checksum
                    DispatchSentence(DecodeField(fieldBuffer),
                                     sentenceBuffer);
                }

                state = ParseState.SearchingForPacket;
                break;

            default:
                //Unhandled FSM state...
                state = ParseState.SearchingForPacket;
                break;
        }
    }

    /// <summary>
    /// Reads time, date, status, position and ground speed from an RMC field list; index 0 is the
    /// first field after the header, because the header is kept in its own buffer.
    /// </summary>
    public void ParseRmc(String sentence)
    {
        // An unfinished sentence, such as one sent before the receiver has a fix with empty
        // position fields, is traced and dropped like the other sentences; Count is not
        // incremented.
        try
        {
            String[] fields = Regex.Split(sentence,
                                          StringTable.ToOid(199478386));
            // fields[0] is read as hhmmss, with characters 0–1 as hour, 2–3 as minute and 4–5 as
            // second; fields[8] is read the same way as day, month and two-digit year.
            Rmc.Hour = Convert.ToInt32(fields[0]
                                          .Substring(0,
                                                     2),
                                       CultureInfo.InvariantCulture);
            Rmc.Minute = Convert.ToInt32(fields[0]
                                            .Substring(2,
                                                       2),
                                         CultureInfo.InvariantCulture);
            Rmc.Second = Convert.ToInt32(fields[0]
                                            .Substring(4,
                                                       2),
                                         CultureInfo.InvariantCulture);
            // Rmc is written as parsing proceeds, so if the date fails here the time set above
            // stays while the later fields keep their old values.
            Rmc.Day = Convert.ToInt32(fields[8]
                                         .Substring(0,
                                                    2),
                                      CultureInfo.InvariantCulture);
            Rmc.Month = Convert.ToInt32(fields[8]
                                           .Substring(2,
                                                      2),
                                        CultureInfo.InvariantCulture);
            Rmc.Year = Convert.ToInt32(fields[8]
                                          .Substring(4,
                                                     2),
                                       CultureInfo.InvariantCulture);
            // Convert.ToChar throws unless the field is exactly one character, so an empty status
            // field ends parsing here.
            Rmc.DataValid = Convert.ToChar(fields[1],
                                           CultureInfo.InvariantCulture);
            // Dividing by 100 leaves whole degrees before the decimal point and minutes/100 after
            // it, which is the form ConvertToDegrees expects.
            Rmc.Latitude = ConvertToDegrees(Convert.ToDouble(fields[2],
                                                             CultureInfo.InvariantCulture) / 100);

            // Only an exact match gives South, and any other text, including an empty field, gives
            // North; longitude below treats East and West the same way.
            if (fields[3] == StringTable.ToOid(199477300))
            {
                Rmc.LatitudeHemisphere = Cardinal.South;
            }
            else
            {
                Rmc.LatitudeHemisphere = Cardinal.North;
            }

            Rmc.Longitude = ConvertToDegrees(Convert.ToDouble(fields[4],
                                                              CultureInfo.InvariantCulture) / 100);

            if (fields[5] == StringTable.ToOid(199478342))
            {
                Rmc.LongitudeHemisphere = Cardinal.East;
            }
            else
            {
                Rmc.LongitudeHemisphere = Cardinal.West;
            }

            Rmc.GroundSpeed =
                    Convert.ToDouble(fields[6],
                                     CultureInfo.InvariantCulture);

            Rmc.Count++;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex.ToString());
        }
    }

    /// <summary>
    /// Unlike ParseRmc, this method catches no conversion errors, so a non-numeric field throws out
    /// through DispatchSentence to the caller of FeedByte.
    /// </summary>
    public void ParseGsv(String sentence)
    {
        String[] fields =
                Regex.Split(sentence,
                            StringTable.ToOid(199478386));

        UInt32 totalMessages =
                Convert.ToUInt32(fields[0],
                                 CultureInfo.InvariantCulture);

        // The total must be 1 to 8 and the message number 0 to 9; the total is stored before the
        // number is checked, so a rejected number still updates it.
        if ((totalMessages > 8) || (totalMessages <= 0))
        {
            return;
        }

        Gsv.TotalNumberOfMessages = totalMessages;

        Int32 messageNumber = Convert.ToInt32(fields[1],
                                              CultureInfo.InvariantCulture);

        if ((messageNumber > 9) || (messageNumber < 0))
        {
            return;
        }

        Gsv.SatellitesInView =
                Convert.ToInt32(fields[2],
                                CultureInfo.InvariantCulture);

        // Each satellite takes four fields starting at index 3 + 4i, and a group is read only when
        // its last index, 6 + 4i, exists; with 11 fields, groups 0 and 1 (indices 3–6 and 7–10)
        // are read and the loop stops at group 2.
        for (Int32 i = 0; i < 4; i++)
        {
            if (fields.Length <= i * 4 + 6)
            {
                break;
            }

            // An empty signal-quality field is replaced by the ToOid(199465134) string, which must
            // parse as an integer; empty id, elevation or azimuth fields throw.
            var satellite = new Satellite
            {
                Id =
                        Convert.ToInt32(fields[3 + i * 4],
                                        CultureInfo.InvariantCulture),
                Elevation =
                        Convert.ToInt32(fields[4 + i * 4],
                                        CultureInfo.InvariantCulture),
                Azimuth =
                        Convert.ToInt32(fields[5 + i * 4],
                                        CultureInfo.InvariantCulture),
                SignalQuality =
                        Convert.ToInt32(String.IsNullOrEmpty(fields[6 + i * 4])
                                                ? StringTable.ToOid(199465134)
                                                : fields[6 + i * 4],
                                        CultureInfo.InvariantCulture)
            };
            // Used reflects Gsa as parsed so far: satellites added before Gsa is next updated keep
            // their earlier flag.
            satellite.Used = IsInSolution(satellite.Id);

            // Satellites are appended and nothing here clears the list, so each accepted message
            // adds to those already held.
            Gsv.Satellites.Add(satellite);
        }

        Gsv.Count++;
    }

    /// <summary>
    /// A linear scan of Gsa.SatsInSolution; a null list means no satellite is counted as used.
    /// </summary>
    private Boolean IsInSolution(Int32 id)
    {
        if (Gsa.SatsInSolution == null)
        {
            return false;
        }

        foreach (Int32 satelliteId in Gsa.SatsInSolution)
        {
            if (satelliteId == id)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Gives callers outside the parser access to IsInSolution.
    /// </summary>
    public Boolean IsSatelliteUsed(Int32 id)
    {
        return IsInSolution(id);
    }

    public void Reset()
    {
    }

    /// <summary>
    /// Decodes the whole buffer as code page 1252 and keeps the text before the first zero
    /// character; because the buffers are reused, bytes after that terminator may be left over from
    /// earlier sentences.
    /// </summary>
    private String DecodeField(Byte[] bytes)
    {
        return Encoding.GetEncoding(1252)
                       .GetString(bytes)
                       .Split(new Char[]
                              {
                                      (Char)0
                              })[0];
    }

    /// <summary>
    /// Converts degrees-and-minutes/100 to decimal degrees rounded to 5 places: 4807.038 / 100 =
    /// 48.07038, which gives 48 + 7.038 / 60 = 48.1173.
    /// </summary>
    private Double ConvertToDegrees(Double value)
    {
        Double degrees = Math.Truncate(value);
        return Math.Round(degrees + (value - degrees) * 100 / 60, 5);
    }

    /// <summary>
    /// Public, so a header and a zero-terminated parameter buffer can be dispatched directly; the
    /// header is compared with four fixed strings to choose a parser.
    /// </summary>
    public void DispatchSentence(String header,
                                 Byte[] data)
    {
        String sentence = DecodeField(data);

        // Decode the message string based on the NMEA message type
        if (header == StringTable.ToOid(199334817))
        {
            ParseGpggaSentence(sentence);
        }
        else if (header == StringTable.ToOid(199334805))
        {
            ParseGpgsaSentence(sentence);
        }
        else if (header == StringTable.ToOid(199334793))
        {
            ParseGsv(sentence);
        }
        else if (header == StringTable.ToOid(199334909))
        {
            ParseRmc(sentence);
        }

        // Counted whatever the header, so a sentence with an unmatched header is counted but
        // otherwise ignored.
        SetSentenceCount(SentenceCount() + 1);
    }
}
