#!/usr/bin/env bash
# STAND-IN for a printer: starts CUPS when it is not running and adds the queue "PDF", which the
# cups-pdf backend turns into PDF files (in the folder of the Out line of /etc/cups/cups-pdf.conf,
# ~/PDF of the user who printed), and makes it the default. Run as root; needs the Debian packages
# cups-daemon and printer-driver-cups-pdf.
set -e
lpstat -r 2>/dev/null | grep -qx "scheduler is running" || /usr/sbin/cupsd
lpstat -v PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
