#!/usr/bin/env python3
# Stand-in data: writes the broker stand-in's market store (market.csv) and its master files
# (mst/*.cod) once, deterministically (fixed seed). The files are committed; rerun only to change the data.
import datetime, math, os, random

here = os.path.dirname(os.path.abspath(__file__))
rnd = random.Random(20261211)
LAST = datetime.date(2026, 12, 11)
DAYS, MINUTE_DAYS = 320, 1
# code, name, English name, market, margin class, listed shares, par, first price, EPS, BPS, listing date
STOCKS = [
    ("005930", "삼성전자", "SamsungElec", 1, "A", 5969782550, 100, 70000, 3841, 52002, "19750611"),
    ("000660", "SK하이닉스", "SKhynix", 1, "A", 728002365, 5000, 180000, 12500, 98000, "19961226"),
    ("035420", "NAVER", "NAVER", 1, "B", 158437008, 100, 190000, 9400, 160000, "20021029"),
    ("035720", "카카오", "Kakao", 1, "B", 442363854, 100, 45000, 400, 28000, "19991109"),
    ("247540", "에코프로비엠", "EcoProBM", 2, "C", 97801344, 500, 200000, 1100, 21000, "20190305"),
    ("196170", "알테오젠", "Alteogen", 2, "C", 53262658, 500, 300000, 900, 12000, "20141212"),
]
INDEXES = [("001", "종합", 2600.00, "kspicode.cod"), ("101", "코스닥", 800.00, "ksdicode.cod")]


def tick(p):
    for limit, t in ((2000, 1), (5000, 5), (20000, 10), (50000, 50), (200000, 100), (500000, 500)):
        if p < limit:
            return t
    return 1000


def on_tick(p):
    t = tick(p)
    return max(t, int(round(p / t)) * t)


def isin(code):
    body = "KR7" + code + "00"
    digits = "".join(str(int(c, 36)) for c in body)
    total = 0
    for i, d in enumerate(reversed(digits)):
        n = int(d) * (2 if i % 2 == 0 else 1)
        total += n // 10 + n % 10
    return body + str((10 - total % 10) % 10)


days = []
d = LAST
while len(days) < DAYS:
    if d.weekday() < 5:
        days.append(d)
    d -= datetime.timedelta(days=1)
days.reverse()
minutes = [datetime.time(9 + m // 60, m % 60) for m in range(380)] + [datetime.time(15, 30)]


def series(first, index):
    rnd_price = (lambda p: round(p, 2)) if index else on_tick
    daily, intraday, close = [], [], first
    for day in days:
        if day > days[-1 - MINUTE_DAYS]:
            price, bars = rnd_price(close * math.exp(rnd.gauss(0, 0.006))), []
            for t in minutes:
                o = price
                path = [o] + [rnd_price(o * math.exp(rnd.gauss(0, 0.0012))) for _ in range(3)]
                price = path[-1]
                vol = int(rnd.lognormvariate(9 if not index else 8, 0.6))
                bars.append((t, o, max(path), min(path), price, vol))
            intraday.append((day, bars))
            o, c = bars[0][1], bars[-1][4]
            h, l, v = max(b[2] for b in bars), min(b[3] for b in bars), sum(b[5] for b in bars)
        else:
            o = rnd_price(close * math.exp(rnd.gauss(0, 0.006)))
            c = rnd_price(close * math.exp(rnd.gauss(0.0003, 0.012)))
            h = rnd_price(max(o, c) * (1 + abs(rnd.gauss(0, 0.008))))
            l = rnd_price(min(o, c) * (1 - abs(rnd.gauss(0, 0.008))))
            v = int(rnd.lognormvariate(14 if not index else 12.5, 0.5))
        daily.append((day, o, h, l, c, v))
        close = c
    return daily, intraday


def fmt(p, index):
    return "%.2f" % p if index else str(int(p))


with open(os.path.join(here, "market.csv"), "w") as f:
    f.write("# Stand-in data: the market store of the broker stand-in, written by generate.py.\n")
    # sections: "#D code" daily rows date,open,high,low,close,volume; "#M code date" minute rows HHmm,open,high,low,close,volume
    bases = {}
    for code, first, index in [(s[0], s[7], False) for s in STOCKS] + [(i[0], i[2], True) for i in INDEXES]:
        daily, intraday = series(first, index)
        bases[code] = daily[-1][4]
        f.write("#D %s\n" % code)
        for day, o, h, l, c, v in daily:
            f.write("%s,%s,%s,%s,%s,%d\n" % (day.strftime("%Y%m%d"), *(fmt(x, index) for x in (o, h, l, c)), v))
        for day, bars in intraday:
            f.write("#M %s %s\n" % (code, day.strftime("%Y%m%d")))
            for t, o, h, l, c, v in bars:
                f.write("%s,%s,%s,%s,%s,%d\n" % (t.strftime("%H%M"), *(fmt(x, index) for x in (o, h, l, c)), v))

os.makedirs(os.path.join(here, "mst"), exist_ok=True)
with open(os.path.join(here, "mst", "stkcode.cod"), "w", encoding="utf-8") as f:
    # code(6) name(40) | market(1) ISIN(12) margin(1) sector(3) shares(15) par(6) base price(10) EPS(10) BPS(10)
    # English name(40) capital(15) listing date(8) reserved(7): the 138 columns after the name, as YConnect reads them.
    for code, name, eng, market, margin, shares, par, _, eps, bps, listed in STOCKS:
        f.write(code + name.ljust(40) + str(market) + isin(code) + margin + ("001" if market == 1 else "101")
                + "%015d%06d%010d%010d%010d" % (shares, par, bases[code], eps, bps) + eng.ljust(40)
                + "%015d" % (shares * par) + listed + "0000000" + "\n")
for code, name, _, file in INDEXES:
    with open(os.path.join(here, "mst", file), "w", encoding="utf-8") as f:
        f.write(code + name + "\n")
