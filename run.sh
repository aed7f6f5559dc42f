#!/bin/bash
# Installs, tests or starts WeatherView on Linux under Mono, with the stand-ins in stubs/.
#   bash run.sh install            the Debian packages a new machine lacks (as root)
#   bash run.sh test               builds the program and its tests, then runs the tests
#   bash run.sh start [/A | /AK]   builds and starts WeatherView.exe
set -e
cd "$(dirname "$0")"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
PORT=${WEATHER_SITE_PORT:-8931}
SCREEN="-screen 0 1280x1024x24"

# The weather site's stand-in, reached as the HTTP proxy.
weather_site() {
    python3 stubs/weather_site.py "$PORT" &
    trap "kill $!" EXIT
    sleep 1
    export http_proxy=http://127.0.0.1:$PORT
}

# The desktop's settings in Mono's registry: a placeholder wallpaper, stretched.
seed_desktop() {
    local dir="$HOME/.mono/registry/CurrentUser/control panel/desktop"
    mkdir -p "$dir"
    printf '<values><value name="Wallpaper" type="string">%s</value><value name="WallpaperStyle" type="string">2</value><value name="TileWallpaper" type="string">0</value></values>\n' \
        "$PWD/stubs/desktop.png" > "$dir/values.xml"
}

case "$1" in
install)
    apt-get update
    apt-get install -y mono-complete libgdiplus xvfb xauth fonts-wqy-zenhei ;;
test)
    dotnet build tests/WeatherView.Tests
    weather_site
    xvfb-run -a -s "$SCREEN" dotnet test --no-build tests/WeatherView.Tests ;;
start)
    shift
    dotnet build src/WeatherView
    weather_site
    seed_desktop
    cd src/WeatherView/bin/Debug/net48
    if [ -n "$DISPLAY" ]; then
        mono WeatherView.exe "$@"
    else
        xvfb-run -a -s "$SCREEN" mono WeatherView.exe "$@"
    fi ;;
*)
    echo "usage: bash run.sh install | test | start [/A | /AK]" >&2
    exit 2 ;;
esac
