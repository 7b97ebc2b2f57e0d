// Draws one symbol's close prices from the chart data feed's history as a line. The page's
// address gives symbol, interval, locale, updateFrequency (ms), sessionToken and datafeed; the
// page's body says whether the chart is compact (no scale, no dates).
(function () {
    var query = new URLSearchParams(location.search);
    var symbol = query.get("symbol");
    var interval = query.get("interval") || "D";
    var feed = query.get("datafeed");
    var token = query.get("sessionToken");
    var every = parseInt(query.get("updateFrequency"), 10);
    var locale = (query.get("locale") || "").toUpperCase() === "VI" ? "vi-VN" : "en-US";
    var compact = document.body.getAttribute("data-compact") === "true";
    var canvas = document.getElementById("chart");
    var note = document.getElementById("note");

    function load() {
        // Intraday intervals (minutes) look back five days, the others a year.
        var to = Math.floor(Date.now() / 1000);
        var from = to - (/^\d+$/.test(interval) ? 5 : 365) * 86400;
        var url = feed + "/history?symbol=" + encodeURIComponent(symbol) + "&resolution=" + encodeURIComponent(interval)
            + "&from=" + from + "&to=" + to + (token ? "&token=" + encodeURIComponent(token) : "");
        fetch(url)
            .then(function (response) { return response.json(); })
            .then(draw)
            .catch(function (error) { note.textContent = symbol + ": " + error.message; });
    }

    function draw(data) {
        var ratio = window.devicePixelRatio || 1;
        var width = canvas.clientWidth, height = canvas.clientHeight;
        canvas.width = width * ratio;
        canvas.height = height * ratio;
        var g = canvas.getContext("2d");
        g.scale(ratio, ratio);
        if (!data || data.s !== "ok" || !data.c || !data.c.length) {
            note.textContent = symbol + ": no data";
            return;
        }
        var close = data.c, time = data.t;
        var min = Math.min.apply(null, close), max = Math.max.apply(null, close);
        var pad = compact ? 6 : 24, span = max - min || 1;
        var x = function (i) { return pad + (width - 2 * pad) * (close.length > 1 ? i / (close.length - 1) : 0.5); };
        var y = function (v) { return height - pad - (height - 2 * pad) * (v - min) / span; };
        g.strokeStyle = close[close.length - 1] >= close[0] ? "#00A651" : "#E53935";
        g.lineWidth = 1.5;
        g.beginPath();
        close.forEach(function (v, i) { i ? g.lineTo(x(i), y(v)) : g.moveTo(x(i), y(v)); });
        g.stroke();

        var number = new Intl.NumberFormat(locale);
        note.textContent = symbol + "  " + number.format(close[close.length - 1]);
        if (!compact) {
            var date = function (t) { return new Date(t * 1000).toLocaleDateString(locale); };
            g.fillStyle = "#666";
            g.font = "11px sans-serif";
            g.fillText(number.format(max), width - 60, pad);
            g.fillText(number.format(min), width - 60, height - pad + 12);
            g.fillText(date(time[0]), pad, height - 4);
            g.fillText(date(time[time.length - 1]), width - pad - 70, height - 4);
        }
    }

    load();
    if (every > 0) {
        setInterval(load, every);
    }
})();
