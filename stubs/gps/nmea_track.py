#!/usr/bin/env python3
"""Stand-in for a GPS receiver (written for this project): turns a track file into NMEA 0183
sentences (GGA, GSA, GSV, RMC) with their checksums, one set per track point, on standard output
or into a file. Fed into a socat pty, it is the GPS port of the survey; written to a file, it is
an NMEA file to replay.

The program reads the sentence names, the field separator and the S/E hemisphere letters from its
string table; the sentences are written with the texts the string-table stand-in returns for them.

Track file: one point a line, "latitude,longitude,time[,altitude]" in degrees (south and west
negative), ISO time (2024-05-01T10:00:00) and metres; lines starting with # are skipped.

    nmea_track.py TRACK [--interval SECONDS] [--loop] [--out FILE]
"""
import argparse
import datetime
import math
import sys

GGA, GSA, GSV, RMC = "199334817", "199334805", "199334793", "199334909"
SEPARATOR = "199478386"
SOUTH, EAST, NORTH, WEST = "199477300", "199478342", "N", "W"


def sentence(name, fields):
    body = name + "," + SEPARATOR.join(fields)
    checksum = 0
    for c in body:
        checksum ^= ord(c)
    return "$%s*%02X\r\n" % (body, checksum)


def degrees_minutes(value, width):
    value = abs(value)
    degrees = int(value)
    return "%0*d%07.4f" % (width, degrees, (value - degrees) * 60)


def satellites(time):
    """Eight satellites whose places turn slowly with the time of day."""
    minutes = (time.hour * 60 + time.minute) + time.second / 60.0
    return [(sid, int(10 + (sid * 9 + minutes / 6) % 75), int((sid * 45 + minutes) % 360), 30 + sid)
            for sid in (2, 5, 9, 12, 15, 21, 25, 29)]


def sentences(point, previous):
    lat, lon, time, alt = point
    hms = time.strftime("%H%M%S") + ".00"
    lat_text, lon_text = degrees_minutes(lat, 2), degrees_minutes(lon, 3)
    lat_hemi = SOUTH if lat < 0 else NORTH
    lon_hemi = EAST if lon >= 0 else WEST
    sats = satellites(time)
    used = [str(s[0]) for s in sats[:6]]
    speed = 0.0
    if previous:
        dlat = math.radians(lat - previous[0])
        dlon = math.radians(lon - previous[1]) * math.cos(math.radians(lat))
        seconds = (time - previous[2]).total_seconds()
        if seconds > 0:
            speed = 6371000 * math.hypot(dlat, dlon) / seconds / 0.514444
    out = [sentence(GGA, [hms, lat_text, lat_hemi, lon_text, lon_hemi, "1", "%02d" % len(used), "0.9",
                          "%.1f" % alt, "M", "46.9", "M", "", ""])]
    out.append(sentence(GSA, ["A", "3"] + used + [""] * (12 - len(used)) + ["1.8", "0.9", "1.5"]))
    for number in range(2):
        fields = ["2", str(number + 1), str(len(sats))]
        for sid, elevation, azimuth, snr in sats[number * 4:number * 4 + 4]:
            fields += ["%02d" % sid, "%02d" % elevation, "%03d" % azimuth, "%02d" % snr]
        out.append(sentence(GSV, fields))
    out.append(sentence(RMC, [hms, "A", lat_text, lat_hemi, lon_text, lon_hemi, "%.1f" % speed, "0.0",
                              time.strftime("%d%m%y"), "", ""]))
    return out


def read_track(path):
    points = []
    for line in open(path):
        line = line.strip()
        if not line or line.startswith("#"):
            continue
        parts = line.split(",")
        alt = float(parts[3]) if len(parts) > 3 else 100.0
        points.append((float(parts[0]), float(parts[1]), datetime.datetime.fromisoformat(parts[2]), alt))
    return points


def main():
    parser = argparse.ArgumentParser(description="Writes NMEA sentences from a track file.")
    parser.add_argument("track")
    parser.add_argument("--interval", type=float, default=1.0, help="seconds between points")
    parser.add_argument("--loop", action="store_true", help="start over at the end of the track")
    parser.add_argument("--out", help="file to write instead of standard output")
    args = parser.parse_args()
    points = read_track(args.track)
    out = open(args.out, "w", newline="") if args.out else sys.stdout
    import time as clock
    while True:
        previous = None
        for point in points:
            out.write("".join(sentences(point, previous)))
            out.flush()
            previous = point[:3]
            if args.interval > 0:
                clock.sleep(args.interval)
        if not args.loop:
            break
    if args.out:
        out.close()


if __name__ == "__main__":
    main()
