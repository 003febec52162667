#!/bin/sh
# Stand-in for the outside programs the monitor tab starts (FlashBurn\FlashBurn.exe, the firmware
# image FlashBurn\elvadex3_main_app.bin that the shell opens, Server\NetworkServer.exe). Written
# for this project; it does none of their work. Copied under each of those names beside
# RadioAdmin.exe and made executable, it is what Mono runs there: it writes the folder it was
# started in and then each argument it got, one a line, to its own path plus ".args".
{
    pwd
    for arg in "$@"; do
        printf '%s\n' "$arg"
    done
} > "$0.args"
