#!/usr/bin/env bash
# Installs what building, running and testing MyMemo need on Debian (Mono's Windows Forms, Xvfb, a
# Japanese font and locale), then starts CUPS with its virtual PDF printer, which stands in for a
# real printer: printed pages land as PDF files in $HOME/PDF.
set -e
packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-web4.0-cil xvfb xauth
  fonts-ipafont-gothic locales cups printer-driver-cups-pdf poppler-utils"
if ! dpkg -s $packages >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
locale -a | grep -qx 'ja_JP.utf8' || localedef -i ja_JP -f UTF-8 ja_JP.UTF-8
for i in $(seq 40); do
  lpstat -r 2>/dev/null | grep -qx "scheduler is running" && break
  pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
  sleep 0.5
done
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E
  lpadmin -d PDF
fi
