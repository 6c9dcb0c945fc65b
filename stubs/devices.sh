#!/bin/bash
# Test LAN of stand-in display units on this machine (the units are devices, not rebuilt here).
#   devices.sh up [FTP_USER] [FTP_PWD] [FTP_FOLDER]   devices.sh down
# up: bridge mmbr0 with 10.9.0.1/24 on the host; network namespaces mmdev1 (10.9.0.2) and
# mmdev2 (10.9.0.3), joined to the bridge by veth pairs, each running stubs/device.py with its
# own name, MAC, equipment id, version and storage folder; Debian's FTP server (pyftpdlib) on
# 10.9.0.1:21 serving FTP_FOLDER, writable, for FTP_USER/FTP_PWD. Nothing leaves the machine.
# The program's search address setting for these units is 10.9.0.255.
set -e
here=$(cd "$(dirname "$0")" && pwd)
run=${MMM_DEVICES_RUN:-/tmp/mmm-devices}

down() {
    for f in "$run"/*.pid; do
        [ -e "$f" ] && kill "$(cat "$f")" 2>/dev/null || true
        rm -f "$f"
    done
    for i in 1 2; do
        ip netns del mmdev$i 2>/dev/null || true
        ip link del mmv$i 2>/dev/null || true
    done
    ip link del mmbr0 2>/dev/null || true
}

case "$1" in
up)
    user=${2:-ftpuser}; pwd=${3:-ftppwd}; folder=${4:-$run/ftp}
    [ -e /usr/lib/python3/dist-packages/pyftpdlib ] || apt-get install -y python3-pyftpdlib
    down
    mkdir -p "$run" "$folder"
    (cd "$folder" && mkdir -p app videoes pictures logo floors dirs ini)
    ip link add mmbr0 type bridge
    ip addr add 10.9.0.1/24 brd + dev mmbr0
    ip link set mmbr0 up
    for i in 1 2; do
        ns=mmdev$i; addr=10.9.0.$((i + 1))
        ip netns add $ns
        ip link add mmv$i type veth peer name eth0 netns $ns
        ip link set mmv$i master mmbr0 up
        ip -n $ns addr add $addr/24 brd + dev eth0
        ip -n $ns link set eth0 up
        ip -n $ns link set lo up
        mkdir -p "$run/unit$i"
        ip netns exec $ns /usr/bin/python3 -u "$here/device.py" --name "电梯$i号" \
            --mac "02:00:0A:09:00:0$((i + 1))" --equip "EQ-TEST-000$i" --ver "V1.0.$i" \
            --ip $addr --gateway 10.9.0.1 --store "$run/unit$i" >"$run/unit$i.log" 2>&1 &
        echo $! >"$run/unit$i.pid"
    done
    /usr/bin/python3 -m pyftpdlib -i 10.9.0.1 -p 21 -w -d "$folder" -u "$user" -P "$pwd" \
        >"$run/ftp.log" 2>&1 &
    echo $! >"$run/ftp.pid"
    echo "units at 10.9.0.2 and 10.9.0.3 (logs in $run), FTP on 10.9.0.1:21 serving $folder"
    ;;
down)
    down
    ;;
*)
    echo "usage: $0 up [FTP_USER] [FTP_PWD] [FTP_FOLDER] | down" >&2
    exit 2
    ;;
esac
