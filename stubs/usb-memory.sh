#!/usr/bin/env bash
# Stand-in for the device's USB memory (the device itself is not rebuilt). Run as root.
#   usb-memory.sh up [SERIAL]   makes the memory and its device folder
#   usb-memory.sh down          takes both down again
# The memory is the folder /H bind-mounted onto /HCK-601FB, so that Mono's DriveInfo lists a ready drive
# whose label holds the device name, and the drive name the program keeps ("/H") leads to the same files.
# The device folder (idVendor, idProduct, serial) is what the WMI stand-in reads through WMI_USB_DEVICES.
set -eu
DEVICE_NAME=HCK-601FB
MOUNT_POINT=/$DEVICE_NAME
MEMORY=/${DEVICE_NAME:0:1}
DEVICES=/run/hfe-usb-devices

case "${1:-}" in
  up)
    mkdir -p "$MEMORY" "$MOUNT_POINT" "$DEVICES/1-1"
    mountpoint -q "$MOUNT_POINT" || mount --bind "$MEMORY" "$MOUNT_POINT"
    echo 2248 > "$DEVICES/1-1/idVendor"
    echo 0601 > "$DEVICES/1-1/idProduct"
    echo "${2:-HFE00000001}" > "$DEVICES/1-1/serial"
    echo "memory $MOUNT_POINT (files in $MEMORY); export WMI_USB_DEVICES=$DEVICES"
    ;;
  down)
    if mountpoint -q "$MOUNT_POINT"; then umount "$MOUNT_POINT"; fi
    if [ -d "$MOUNT_POINT" ]; then rmdir "$MOUNT_POINT"; fi
    rm -rf "$DEVICES"
    ;;
  *)
    echo "usage: $0 up [SERIAL] | down" >&2
    exit 2
    ;;
esac
