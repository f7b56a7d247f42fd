#!/usr/bin/env bash
# Installs what the program needs on a Debian machine (run as root, once per machine):
# Mono and Xvfb for Windows Forms, CUPS with cups-pdf (printer queues PDF and LPT1),
# an ALSA null device for SoundPlayer, Chinese fonts and pdftotext (tests read receipts).
set -e
export DEBIAN_FRONTEND=noninteractive
pkgs="mono-complete xvfb xauth cups cups-client printer-driver-cups-pdf fonts-wqy-microhei poppler-utils libasound2 gcc"
missing=""
for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -q
  apt-get install -y -q --no-install-recommends $missing
fi
# SoundPlayer plays into nothing.
printf 'pcm.!default { type null }\nctl.!default { type hw card 0 }\n' > /etc/asound.conf
# CUPS with two PDF queues; receipts land in /var/spool/cups-pdf/out.
mkdir -p /var/spool/cups-pdf/out && chmod 1777 /var/spool/cups-pdf/out
sed -i 's|^#\?Out .*|Out /var/spool/cups-pdf/out|' /etc/cups/cups-pdf.conf
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 30); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 0.5; done
for q in PDF LPT1; do
  lpstat -p "$q" >/dev/null 2>&1 || lpadmin -p "$q" -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
done
lpadmin -d PDF
