#!/usr/bin/env bash
# The printer stand-in (as root): CUPS with the cups-pdf driver, its "PDF" queue as the default
# printer. What the program prints lands as a PDF file in the user's ~/PDF. Safe to run again.
set -euo pipefail
if ! dpkg -s cups printer-driver-cups-pdf >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf >/dev/null
fi
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r >/dev/null 2>&1; do sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpoptions -d PDF >/dev/null
mkdir -p ~/PDF
