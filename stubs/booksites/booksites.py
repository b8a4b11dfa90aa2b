#!/usr/bin/env python3
# Stand-in for the three book sites that the search plug-ins query: search.barnesandnoble.com
# (Barnes), www.ozon.ru with its pages and its SOAP service OzonWebSvc.asmx (Ozon) and
# safari.oreilly.com's xml api (Safari). It is an HTTP proxy on 127.0.0.1: the plug-ins reach it
# through http_proxy (or WebRequest.DefaultWebProxy), so they keep their real URLs. Every answer is
# built from catalogue.json, searched by ISBN or by the words of a title, in the page shapes the
# plug-ins' regular expressions read. Usage: python3 booksites.py [port] (0 = a free port); the port
# is printed as the first line of output.
import json
import os
import re
import sys
import html
import urllib.parse
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, "catalogue.json"), encoding="utf-8") as f:
    BOOKS = json.load(f)

EDITIONS = ["first", "second", "third", "fourth", "fifth", "sixth", "seventh", "eighth", "ninth", "tenth"]


def digits(isbn):
    return isbn.replace("-", "").replace(" ", "").upper()


def by_isbn(q):
    q = digits(q)
    return [b for b in BOOKS if q and q in (digits(b["isbn10"]), digits(b["isbn13"]))]


def by_words(q):
    words = [w for w in re.split(r"\W+", q.lower()) if w]
    if not words:
        return []
    return [b for b in BOOKS if all(w in re.split(r"\W+", b["title"].lower()) for w in words)]


def by_id(i):
    return [b for b in BOOKS if str(b["id"]) == str(i)]


def search(q):
    return by_isbn(q) or by_words(q)


def e(s):
    return html.escape(str(s), quote=True)


# ---------------------------------------------------------------- search.barnesandnoble.com
def barnes(path, qs):
    p = path.lower()
    if p.endswith("/isbninquiry.asp"):
        found = by_isbn(qs.get("isbn", ""))
        if not found:
            return 404, "text/html", b"not found"
        b = found[0]
        i13 = digits(b["isbn13"])
        authors = ", ".join('<a href="/booksearch/results.asp?ATH=%s">%s</a>' % (urllib.parse.quote(a), e(a))
                            for a in b["authors"])
        toc = "".join('<TR><TD WIDTH="20%%">%s</TD><TD WIDTH="70%%">%s</TD><TD WIDTH="10%%" ALIGN="RIGHT">%s</TD></TR>'
                      % (e(c["heading"]), e(c["title"]), c["page"]) for c in b["toc"])
        lines = [
            "<html><head>",
            "<title>Barnes&nbsp;&amp;&nbsp;Noble.com - Books:%s</title>" % e(b["title"]),
            "</head><body>",
            '<img border="0" src="http://images.barnesandnoble.com/images/%s.jpg" alt="Cover Image">' % i13,
            '<h1>%s</h1>' % e(b["title"]),
            '<em class="nl">by %s</em>' % authors,
            '<ul class="price-list3"><li><strong>$%s</strong></li></ul>' % b["price"],
            "<ul>",
            '<li class="pubDate">Pub. Date: %s</li>' % b["date"],
            '<li class="publisher">Publisher: %s</li>' % e(b["publisher"]),
            "<li>Format: %s, %spp</li>" % (e(b["binding"]), b["pages"]),
            "<li>Edition Number: %s</li>" % b["edition"],
            'ISBN: <a href="/booksearch/isbninquiry.asp?ISBN=%s">%s</a>' % (digits(b["isbn10"]), digits(b["isbn10"])),
            'ISBN-13: <a href="/booksearch/isbninquiry.asp?ISBN=%s">%s</a>' % (i13, i13),
        ]
        if b["series"]:
            lines.append('<li>Series: <a href="/booksearch/results.asp?SER=%s" class="">%s</a></li>'
                         % (urllib.parse.quote(b["series"]), e(b["series"])))
        lines += [
            "</ul>",
            "<div><h3>Synopsis</h3>",
            "<p>%s</p>" % e(b["description"]),
            "</div>",
            '<div id="toc" class="toc"><TABLE>',
            toc,
            "</TABLE></div>",
            "</body></html>",
        ]
        return 200, "text/html; charset=windows-1252", "\r\n".join(lines).encode("cp1252", "replace")
    if p.endswith("/results.asp"):
        found = search(qs.get("wrd", ""))
        items = "".join('<li><a href="/booksearch/isbnInquiry.asp?z=y&amp;EAN=%s&amp;itm=%d">%s</a></li>\r\n'
                        % (digits(b["isbn13"]), n + 1, e(b["title"])) for n, b in enumerate(found))
        page = "<html><body><h2>%d results</h2><ul>\r\n%s</ul></body></html>" % (len(found), items)
        return 200, "text/html; charset=windows-1252", page.encode("cp1252", "replace")
    if p.endswith("/imageviewer.asp"):
        ean = qs.get("ean", "")
        if qs.get("mictid") == "28":
            page = '<div id="BACK_IMAGE" style="display: block;"><img src="http://images.barnesandnoble.com/images/%s_back.jpg" alt="Back Cover"></div>' % e(ean)
        else:
            page = '<div id="LARGE_IMAGE" style="display: block;"><img src="http://images.barnesandnoble.com/images/%s_large.jpg" alt="Cover Image"></div>' % e(ean)
        return 200, "text/html", ("<html><body>%s</body></html>" % page).encode("cp1252")
    return 404, "text/html", b"not found"


# ---------------------------------------------------------------- www.ozon.ru pages
def ozon_page(lines):
    # The plug-in reads pages line by line and skips the first character of each line, so every
    # line is indented and none is empty.
    return 200, "text/html; charset=windows-1251", "".join(" " + l + "\n" for l in lines).encode("cp1251", "replace")


def ozon(path, qs, raw_query):
    m = re.match(r"^/context/detail/id/(\d+)/?$", path)
    if m:
        found = by_id(m.group(1))
        if not found:
            return ozon_page(["<html><body>", "<h2>Страница не найдена</h2>", "</body></html>"])
        b = found[0]
        sheet = b["format"].split("-")
        isbn = b["isbn10"] or b["isbn13"]
        lines = [
            "<html><head>",
            '<meta name="description" content="%s">' % e(b["description"]),
            "<script>s.products = \";%d\";</script>" % b["id"],
            "</head><body>",
            '<input type="hidden" title="В данном разделе" value="%d">' % b["category"],
            "<h1>%s</h1>" % e(b["title"]),
        ]
        lines += ['<big><a href="/context/detail/id/a%d%d/" class="bigger">%s</a></big>' % (b["id"], n, e(a))
                  for n, a in enumerate(b["authors"])]
        if b["series"]:
            lines.append('Серия: <a href="/context/detail/id/s%d/" title="%s">%s</a>' % (b["id"], e(b["series"]), e(b["series"])))
        lines += [
            '<span class="small"><a href="/context/detail/id/p%d/">%s</a>, %s г.<br>%d стр.<br>ISBN&nbsp;%s<br>'
            '<a href="/context/detail/id/f%d/">Формат</a>: %sx%s/%s</span>'
            % (b["id"], e(b["publisher"]), b["date"][:4], b["pages"], isbn, b["id"], sheet[0], sheet[1], sheet[2]),
            "<a href=\"javascript:void(0)\" onclick=\"ShowPicture(document.picture,'/multimedia/books_covers/c200/%d.jpg','/multimedia/books_covers/%d.jpg');\">"
            % (b["id"], b["id"]),
            '<div align="right"><big class="saleblock_price">%s</big> руб</div>' % b["price"],
            "</body></html>",
        ]
        return ozon_page(lines)
    if path in ("", "/") and qs.get("context") == "search":
        # The plug-in sends the text as %XX windows-1251 bytes (or an ISBN as it is).
        m = re.search(r"(?:^|&)text=([^&]*)", raw_query)
        text = urllib.parse.unquote_to_bytes(m.group(1) if m else "").decode("cp1251", "replace")
        found = search(text)
        lines = ["<html><body>", "<h2>Найдено: %d</h2>" % len(found)]
        lines += ['<a href="/context/detail/id/%d/" title="%s">%s</a>' % (b["id"], e(b["title"]), e(b["title"])) for b in found]
        lines.append("</body></html>")
        return ozon_page(lines)
    return 404, "text/html", b"not found"


# ---------------------------------------------------------------- www.ozon.ru SOAP service
NS = "http://www.ozon.ru/webservices/"
COLUMNS = [("ID", "int"), ("Name", "string"), ("Author", "string"), ("Annotation", "string"), ("Pages", "int"),
           ("Manufacturer", "string"), ("Price", "string"), ("HtmlDetailPath", "string"), ("ImagePath", "string"),
           ("ISBNCode", "string"), ("Year", "int"), ("CatalogID", "int")]


def row_values(b):
    return {"ID": b["id"], "Name": b["title"], "Author": ", ".join(b["authors"]), "Annotation": b["description"],
            "Pages": b["pages"], "Manufacturer": b["publisher"], "Price": b["price"],
            "HtmlDetailPath": "http://www.ozon.ru/context/detail/id/%d/" % b["id"],
            "ImagePath": "http://www.ozon.ru/multimedia/books_covers/c200/%d.jpg" % b["id"],
            "ISBNCode": ",".join(x for x in (b["isbn10"], b["isbn13"]) if x), "Year": b["date"][:4],
            "CatalogID": b["category"]}


def dataset_xml(books):
    # A DataSet as the .NET SOAP client reads it: its xml schema followed by a diffgram.
    cols = "".join('<xs:element name="%s" type="xs:%s" minOccurs="0" />' % c for c in COLUMNS)
    schema = ('<xs:schema id="NewDataSet" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" '
              'xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">'
              '<xs:element name="NewDataSet" msdata:IsDataSet="true"><xs:complexType>'
              '<xs:choice minOccurs="0" maxOccurs="unbounded"><xs:element name="Table"><xs:complexType><xs:sequence>'
              + cols + '</xs:sequence></xs:complexType></xs:element></xs:choice></xs:complexType></xs:element></xs:schema>')
    rows = ""
    for n, b in enumerate(books):
        v = row_values(b)
        rows += ('<Table diffgr:id="Table%d" msdata:rowOrder="%d">' % (n + 1, n)
                 + "".join("<%s>%s</%s>" % (c, e(v[c]), c) for c, _ in COLUMNS) + "</Table>")
    return (schema + '<diffgr:diffgram xmlns:msdata="urn:schemas-microsoft-com:xml-msdata" '
            'xmlns:diffgr="urn:schemas-microsoft-com:xml-diffgram-v1"><NewDataSet xmlns="">'
            + rows + "</NewDataSet></diffgr:diffgram>")


def ozon_soap(body):
    call = ET.fromstring(body).find("{http://schemas.xmlsoap.org/soap/envelope/}Body")[0]
    name = call.tag.split("}")[1]
    args = {c.tag.split("}")[1]: (c.text or "") for c in call}
    if name == "ItemLst":
        books = sorted((b for b in BOOKS if str(b["category"]) == args.get("CatalogID")),
                       key=lambda b: str(row_values(b).get(args.get("SortName"), "")))
        size = int(args.get("PageItemCount") or 0)
        start = (int(args.get("PageNumber") or 1) - 1) * size
        books = books[start:start + size]
    elif name in ("ItemDetail", "ItemInfo"):
        books = by_id(args.get("ID"))
    else:
        return 500, "text/xml", b"unknown method"
    answer = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" '
              'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
              '<soap:Body><%sResponse xmlns="%s"><%sResult>%s</%sResult></%sResponse></soap:Body></soap:Envelope>'
              % (name, NS, name, dataset_xml(books), name, name))
    return 200, "text/xml; charset=utf-8", answer.encode("utf-8")


# ---------------------------------------------------------------- safari.oreilly.com xml api
def safari(path, qs):
    if "id" in qs:
        out = "<safari>"
        for b in by_id(qs["id"]):
            first = lambda a: a.rsplit(" ", 1)[0] if " " in a else ""
            last = lambda a: a.rsplit(" ", 1)[-1]
            toc = ""
            for c in b["toc"]:
                secs = "".join("<section><heading>%s</heading><title>%s</title></section>" % (e(s["heading"]), e(s["title"]))
                               for s in c["sections"])
                toc += "<chapter><heading>%s</heading><title>%s</title>%s</chapter>" % (e(c["heading"]), e(c["title"]), secs)
            out += ('<book id="%d"><title>%s</title><edition>%s</edition><pubdate>%s</pubdate><isbn>%s</isbn>'
                    "<pagenums>%d</pagenums><publisher><publishername>%s</publishername></publisher>"
                    "<description>%s</description><msrp>%s</msrp><url>http://safari.oreilly.com/%d</url>"
                    "<authorgroup>%s</authorgroup><tableofcontents>%s</tableofcontents>"
                    "<imagelarge>http://safari.oreilly.com/images/%d.jpg</imagelarge></book>"
                    % (b["id"], e(b["title"]), EDITIONS[b["edition"] - 1], b["date"], digits(b["isbn13"]), b["pages"],
                       e(b["publisher"]), e(b["description"]), b["price"], b["id"],
                       "".join("<author><firstname>%s</firstname><lastname>%s</lastname></author>" % (e(first(a)), e(last(a)))
                               for a in b["authors"]), toc, b["id"]))
        return 200, "text/xml; charset=utf-8", (out + "</safari>").encode("utf-8")
    q = qs.get("search", "")
    found = by_isbn(q[5:]) if q.upper().startswith("ISBN=") else by_words(q)
    out = "<safari>" + "".join('<book id="%d" />' % b["id"] for b in found) + "</safari>"
    return 200, "text/xml", out.encode("ascii")


class Handler(BaseHTTPRequestHandler):
    def answer(self, body=None):
        u = urllib.parse.urlsplit(self.path)
        host = (u.hostname or self.headers.get("Host", "")).split(":")[0].lower()
        qs = {k.lower(): v for k, v in urllib.parse.parse_qsl(u.query, keep_blank_values=True, errors="replace")}
        try:
            if host == "search.barnesandnoble.com":
                status, ctype, data = barnes(u.path, qs)
            elif host == "www.ozon.ru" and body is not None:
                status, ctype, data = ozon_soap(body)
            elif host == "www.ozon.ru":
                status, ctype, data = ozon(u.path, qs, u.query)
            elif host == "safari.oreilly.com":
                status, ctype, data = safari(u.path, qs)
            else:
                status, ctype, data = 502, "text/plain", b"unknown host"
        except Exception as ex:  # a malformed request gets an error page, the server keeps running
            status, ctype, data = 500, "text/plain", str(ex).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.answer()

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length", 0))))

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()
