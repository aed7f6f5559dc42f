#!/usr/bin/env python3
"""Stand-in for the weather site the program reads (it can't be reached from here).

Serves as an HTTP proxy on 127.0.0.1: the program finds it through http_proxy, so every
absolute URL it asks for lands here. search.php?city=<GB2312, percent-encoded> gives the city's
forecast page from weather_data.json, in the element structure WeatherUtility parses; any
*.png is a blank placeholder picture whose size is the number in its path.
Usage: weather_site.py [PORT]  (default 8931)
"""
import datetime
import json
import os
import struct
import sys
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, 'weather_data.json'), encoding='utf-8') as f:
    CITIES = json.load(f)
IMAGES = 'http://php.weather.sina.com.cn/img/'
WEEKDAYS = '一二三四五六日'
COLOURS = {128: (90, 150, 220), 64: (240, 200, 120), 48: (110, 190, 120)}


def png(size):
    """An opaque, single-colour RGBA PNG of size x size pixels (Mono paints no 24-bit PNG as a
    form's background)."""
    row = b'\0' + (bytes(COLOURS.get(size, (200, 200, 200))) + b'\xff') * size

    def chunk(kind, data):
        return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', size, size, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(row * size)) + chunk(b'IEND', b''))


def icon(title, size, name):
    return '<div title="%s" style="background:url(%s%d/%s.png) no-repeat"></div>' % (title, IMAGES, size, name)


def items(texts):
    return ''.join('<li>%s</li>' % text for text in texts)


def today(city, date):
    heading = '%d月%d日' % (date.month, date.day)
    weather_type, temperature, wind = city['day']
    day = ('<div class="day">\n<h3>%s白天</h3>\n%s\n'
           '<div style="background:url(%s64/bodyfeel.png) no-repeat"></div>\n'
           '<ul class="list">%s</ul>\n</div>') % (
        heading, icon(weather_type, 128, 'day'), IMAGES,
        items([temperature] + city['bodyfeel'] + [weather_type, wind]))
    weather_type, temperature, wind = city['night']
    night = '<div class="night">\n<h3>%s夜间</h3>\n%s\n<ul class="list">%s</ul>\n</div>' % (
        heading, icon(weather_type, 128, 'night'), items([temperature, weather_type, wind]))
    return '<div class="mod_today clearfix">\n%s\n%s\n</div>' % (day, night)


def next_days(city, date):
    days = []
    for offset, (day, night) in enumerate(city['next'], 1):
        when = date + datetime.timedelta(days=offset)
        blocks = ''.join('\n<div class="%s">%s<h5>%s</h5><ul>%s</ul></div>' % (
            cls, icon(texts[0], 48, cls), status, items(texts))
            for cls, status, texts in (('day', '白天', day), ('night', '夜间', night)))
        days.append('<div class="weather_item">\n<h4>%d月%d日 星期%s</h4>%s\n</div>' % (
            when.month, when.day, WEEKDAYS[when.weekday()], blocks))
    return '<div class="weather_list clearfix">\n%s\n</div>' % '\n'.join(days)


def page(name):
    city = CITIES.get(name)
    if city is None:
        body = '<p>没有找到“%s”的天气预报。</p>' % name
    else:
        date = datetime.date.today()
        body = '<h1>%s天气预报</h1>\n%s\n%s' % (name, today(city, date), next_days(city, date))
    return '<html>\n<head><title>天气预报</title></head>\n<body>\n%s\n</body>\n</html>\n' % body


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path.endswith('.png'):
            try:
                body, kind = png(int(url.path.split('/')[-2])), 'image/png'
            except ValueError:
                body, kind = png(32), 'image/png'
        elif url.path.endswith('search.php'):
            name = parse_qs(url.query, encoding='gb2312').get('city', [''])[0]
            body, kind = page(name).encode('utf-8'), 'text/html; charset=utf-8'
        else:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8931
    ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
