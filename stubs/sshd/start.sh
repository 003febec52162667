#!/usr/bin/env bash
# Stand-in for the radios' SSH and NETCONF side, for this project's tests: starts Debian's sshd in
# the foreground on 127.0.0.1:PORT with its own host keys, configuration and files in DIR.
# Usage (as root): start.sh PORT DIR [USER [PASSWORD]]
#   USER      login name, made a system account if missing (default radiostub)
#   PASSWORD  its password (default: DIR/password if present, else a new random one)
# Writes DIR/user, DIR/password, DIR/id_rsa (PEM RSA private key of the user, for SSH.NET's
# PrivateKeyFile), DIR/state and DIR/commands.log (see radio_shell.py), DIR/files (sftp and scp).
# DIR must not contain spaces and the user must be able to reach it (anything under /tmp works).
# sshd replaces this script (exec), so killing the started process stops the server; it prints
# "Server listening on 127.0.0.1 port PORT." on stderr when it accepts connections.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${1:?usage: start.sh PORT DIR [USER [PASSWORD]]}
dir=${2:?usage: start.sh PORT DIR [USER [PASSWORD]]}
user=${3:-radiostub}
mkdir -p "$dir/files"
dir=$(cd "$dir" && pwd)
case $dir in *[[:space:]]*) echo "start.sh: DIR must not contain spaces" >&2; exit 2 ;; esac
password=${4:-$(cat "$dir/password" 2>/dev/null || head -c 12 /dev/urandom | base64 | tr -d '/+=')}

id "$user" >/dev/null 2>&1 || useradd --system --no-create-home --home-dir / --shell /bin/sh "$user"
echo "$user:$password" | chpasswd
printf '%s\n' "$user" > "$dir/user"
printf '%s\n' "$password" > "$dir/password"

[ -f "$dir/ssh_host_ed25519_key" ] || ssh-keygen -q -t ed25519 -N '' -f "$dir/ssh_host_ed25519_key"
[ -f "$dir/id_rsa" ] || ssh-keygen -q -t rsa -b 2048 -m PEM -N '' -f "$dir/id_rsa"
cp "$dir/id_rsa.pub" "$dir/authorized_keys"

install -m 755 "$here/radio_shell.py" "$here/netconf.py" "$dir/"
touch "$dir/state" "$dir/commands.log"
sed -e "s|@PORT@|$port|g" -e "s|@DIR@|$dir|g" -e "s|@USER@|$user|g" "$here/sshd_config" > "$dir/sshd_config"
chown "$user" "$dir" "$dir/files" "$dir/state" "$dir/commands.log"
chmod 755 "$dir"
mkdir -p /run/sshd
exec /usr/sbin/sshd -D -e -f "$dir/sshd_config"
