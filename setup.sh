#!/usr/bin/env bash
# Sourced by test.sh and start.sh (as root, on Debian 12): installs what is missing, starts
# MariaDB with both databases, a display and a PDF printer, and builds both programs into bin/.
set -e
cd "$(dirname "${BASH_SOURCE[0]}")"

PACKAGES="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil libgdiplus xvfb xauth mariadb-server fonts-thai-tlwg cups printer-driver-cups-pdf poppler-utils"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES
fi

# The program's own database (narcotic) and the hospital system's stand-in (his), which the
# program only reads; the user is the one in 002_NarcoticDrug/setting_db.ini.
service mariadb start >/dev/null
mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS narcotic CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS his CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'narcotic'@'localhost' IDENTIFIED BY 'narcotic';
GRANT ALL ON narcotic.* TO 'narcotic'@'localhost';
GRANT SELECT ON his.* TO 'narcotic'@'localhost';
SQL
mariadb narcotic < 002_NarcoticDrug/sql/schema.sql
mariadb narcotic < 002_NarcoticDrug/sql/example.sql
mariadb his < stubs/his.sql

export FONTCONFIG_FILE="$PWD/stubs/fonts.conf"
if [ -z "$DISPLAY" ]; then
  export DISPLAY=:99
  pgrep -f "Xvfb :99" >/dev/null || { Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 2; }
fi

# A printer named PDF that writes its pages into ~/PDF.
service cups start >/dev/null
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF

dotnet build NarcoticDrug.sln
