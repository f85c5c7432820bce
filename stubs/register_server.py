# Stand-in for the tax authority's register of unreliable VAT payers (SOAP 1.1 service rozhraniCRPDPH), not reachable here.
# Start: python3 stubs/register_server.py PORT DATAFILE   (binds 127.0.0.1:PORT; the program's register address
# setting is then http://127.0.0.1:PORT/). DATAFILE (UTF-8, re-read on every request), one payer a line:
#   dic;status;date;name;address;accounts
# status NE or ANO, date yyyy-MM-dd or empty, address "uliceCislo|psc|mesto", accounts separated by ','
# ("predcisli-cislo/kodBanky", "cislo/kodBanky" or a non-standard number without '/'); lines starting with '#' are
# ignored; a line "!fault;text" makes every POST answer with an HTTP 500 SOAP Fault carrying the text.
# Any GET answers 403 "refused" (also serves as the always-refusing licence-key server stand-in).
import sys
import xml.etree.ElementTree as ET
from http.server import HTTPServer, BaseHTTPRequestHandler
from xml.sax.saxutils import escape, quoteattr

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
NS = "http://adis.mfcr.cz/rozhraniCRPDPH/"
MAX_DIC = 100


def read_data(path):
    payers, fault = {}, None
    with open(path, encoding="utf-8-sig") as f:
        for line in f:
            line = line.rstrip("\r\n")
            if not line.strip() or line.startswith("#"):
                continue
            if line.startswith("!fault;"):
                fault = line[len("!fault;"):]
                continue
            parts = (line.split(";", 5) + [""] * 6)[:6]
            payers[parts[0].strip()] = [p.strip() for p in parts]
    return payers, fault


def payer_xml(p):
    dic, status, date, name, address, accounts = p
    attrs = "dic=%s nespolehlivyPlatce=%s" % (quoteattr(dic), quoteattr(status))
    if status == "ANO" and date:
        attrs += " datumZverejneniNespolehlivosti=%s" % quoteattr(date)
    if status == "NENALEZEN":
        return "<statusPlatceDPH %s/>" % attrs
    out = ["<statusPlatceDPH %s>" % attrs]
    accs = [a.strip() for a in accounts.split(",") if a.strip()]
    if accs:
        out.append("<zverejneneUcty>")
        for a in accs:
            if "/" in a:
                number, bank = a.split("/", 1)
                prefix, number = number.split("-", 1) if "-" in number else ("", number)
                pre = " predcisli=%s" % quoteattr(prefix) if prefix else ""
                out.append('<ucet><standardniUcet%s cislo=%s kodBanky=%s/></ucet>' % (pre, quoteattr(number), quoteattr(bank)))
            else:
                out.append("<ucet><nestandardniUcet cislo=%s/></ucet>" % quoteattr(a))
        out.append("</zverejneneUcty>")
    out.append("<nazevSubjektu>%s</nazevSubjektu>" % escape(name))
    street, psc, town = (address.split("|") + ["", "", ""])[:3]
    out.append("<adresa><uliceCislo>%s</uliceCislo><mesto>%s</mesto><psc>%s</psc></adresa>"
               % (escape(street), escape(town), escape(psc)))
    out.append("</statusPlatceDPH>")
    return "".join(out)


def envelope(inner):
    return ('<?xml version="1.0" encoding="utf-8"?><soapenv:Envelope xmlns:soapenv="%s"><soapenv:Body>%s'
            '</soapenv:Body></soapenv:Envelope>' % (SOAP, inner))


def response(name, code, text, payers):
    return envelope('<%s xmlns="%s"><status statusCode="%d" statusText=%s/>%s</%s>'
                    % (name, NS, code, quoteattr(text), "".join(payer_xml(p) for p in payers), name))


def fault(text):
    return envelope("<soapenv:Fault><faultcode>soapenv:Server</faultcode><faultstring>%s</faultstring>"
                    "</soapenv:Fault>" % escape(text))


class Handler(BaseHTTPRequestHandler):
    def send(self, code, body, ctype="text/xml; charset=utf-8"):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.send(403, "refused", "text/plain; charset=utf-8")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        payers, fault_text = read_data(sys.argv[2])
        if fault_text is not None:
            return self.send(500, fault(fault_text))
        try:
            soap_body = ET.fromstring(body).find("{%s}Body" % SOAP)
            request = soap_body[0]
        except (ET.ParseError, TypeError, IndexError) as e:
            return self.send(500, fault("Invalid request: %s" % e))
        if request.tag == "{%s}StatusNespolehlivyPlatceRozsirenyRequest" % NS:
            dics = [(d.text or "").strip() for d in request.findall("{%s}dic" % NS)]
            name = "StatusNespolehlivyPlatceRozsirenyResponse"
            if len(dics) > MAX_DIC:
                return self.send(200, response(name, 1, "Too many DIC (max %d)" % MAX_DIC, []))
            found = [payers.get(d) or [d, "NENALEZEN", "", "", "", ""] for d in dics]
            self.send(200, response(name, 0, "OK", found))
        elif request.tag == "{%s}SeznamNespolehlivyPlatceRequest" % NS:
            self.send(200, response("SeznamNespolehlivyPlatceResponse", 0, "OK",
                                    [p for p in payers.values() if p[1] == "ANO"]))
        else:
            self.send(500, fault("Unknown request %s" % request.tag))

    def log_message(self, fmt, *args):
        sys.stderr.write("register: " + (fmt % args) + "\n")


if __name__ == "__main__":
    port = int(sys.argv[1])
    server = HTTPServer(("127.0.0.1", port), Handler)
    print("listening on 127.0.0.1:%d" % port, flush=True)
    server.serve_forever()
