#!/usr/bin/env bash
# The printer stand-in: these machines have no printer, so Debian's CUPS with the cups-pdf
# driver gives them one. It starts cupsd if it is not running and adds the print queue "PDF",
# the default, which writes each job as a PDF into $HOME/PDF. Running it again does no harm.
set -e
pgrep -x cupsd >/dev/null || cupsd
for try in $(seq 1 50); do lpstat -r | grep -q 'is running' && break; sleep 0.2; done
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
