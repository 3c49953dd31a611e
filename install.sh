#!/bin/bash
# Installs what DirectoryGate needs on this machine when it is missing: Mono, an X server for the
# tests, OpenLDAP for the Active Directory stand-in and xmessage for the Notepad and Internet
# Explorer stand-ins. The .NET SDK builds it.
set -eu
need=""
for p in mono-complete xvfb xauth slapd ldap-utils x11-utils; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
