#!/usr/bin/env python3
"""Stand-in for the postal-letters web service (www.postalletters.example), which can't be had here.

A small working replacement, written from the library's callers: it answers the postage look-ups,
takes letters and uploads, and prices each letter from postalletters.json beside this file (zones
per country code, the prices of each zone, and the accounts with their funds). Funds, uploads and
letters are kept in memory while it runs.

    python3 stubs/postalletters.py [port]        listens on 127.0.0.1, port 8765 unless given
"""
import base64
import json
import os
import re
import sys
import threading
import uuid
from decimal import Decimal
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape, quoteattr
import xml.etree.ElementTree as ET

PORT = 8765
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
API = "http://uk.co.pririvex.www"
ARRAYS = "http://schemas.microsoft.com/2003/10/Serialization/Arrays"
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "postalletters.json")) as data_file:
    DATA = json.load(data_file, parse_float=Decimal)
ACCOUNTS = {account["login"]: account for account in DATA["accounts"]}
UPLOADS = {}
LETTERS = []
LOCK = threading.Lock()


def money(amount):
    return str(amount.quantize(Decimal("0.01")))


def number(text):
    try:
        return int(text)
    except (TypeError, ValueError):
        return None


def find(items, item_id):
    return next((item for item in items if item["id"] == number(item_id)), None)


def zone(zone_id):
    return DATA["zones"].get(str(number(zone_id)))


def names(root, items):
    """An XML root of <name> elements, each (attributes, text)."""
    inner = "".join("<name%s>%s</name>" % ("".join(" %s=%s" % (key, quoteattr(str(value)))
                                                   for key, value in attributes.items()), escape(text))
                    for attributes, text in items)
    return "<?xml version=\"1.0\"?><%s>%s</%s>" % (root, inner, root)


def priced(items):
    return [({"itemID": item["id"], "cost": money(item["cost"])}, item["name"]) for item in items]


def total(zone_id, paper_id, pages, extras_id, envelope_id):
    """The price of a letter, or None where an id matches nothing that the zone offers."""
    chosen = zone(zone_id)
    if chosen is None or number(pages) is None:
        return None
    paper = find(chosen["papers"], paper_id)
    envelope = find(chosen["envelopes"], envelope_id)
    extras = {"cost": Decimal(0)} if number(extras_id) == 0 else find(chosen["extras"], extras_id)
    if paper is None or envelope is None or extras is None:
        return None
    return (chosen["postage"] + chosen["serviceCharge"] + paper["cost"] * number(pages)
            + extras["cost"] + envelope["cost"])


def postage(method, args):
    """The answer to one PostageFunctions method, or None where nothing matches."""
    if method == "getZonesLetterCanBeSentFrom":
        zone_ids = DATA["countries"].get(str(number(args[0])), [])
        return names("zones", [({"zoneid": zone_id}, zone(zone_id)["name"]) for zone_id in zone_ids])
    chosen = zone(args[0])
    if method == "getServiceChargeBasedOnZone":
        return chosen and money(chosen["serviceCharge"])
    if method == "getTotalForLetterByPages":
        price = total(*args) if len(args) == 5 else None
        return None if price is None else money(price)
    chosen = chosen or {"papers": [], "envelopes": [], "extras": []}
    if method == "getPrintType":
        print_types = dict.fromkeys(paper["printType"] for paper in chosen["papers"])
        return names("printtypes", [({}, print_type) for print_type in print_types])
    if method == "getPaperBasedOnZoneAndPrintType":
        print_type = args[1] if len(args) > 1 else ""
        return names("papers", priced(paper for paper in chosen["papers"] if paper["printType"] == print_type))
    if method == "getEnvelopesPerZone":
        return names("envelopes", priced(chosen["envelopes"]))
    if method == "getZoneOffers":
        return names("offers", priced(chosen["extras"]))
    return None


def pdf_pages(data):
    """The page count of a PDF, or None where the data is no PDF."""
    if not data.startswith(b"%PDF-"):
        return None
    return len(re.findall(rb"/Type\s*/Page(?![A-Za-z])", data))


def account_of(login, password):
    account = ACCOUNTS.get(login)
    return account if account is not None and account["password"] == password else None


def charge(account, cost):
    """Takes cost from the account's funds and gives the new letter's id, or None where funds fall short."""
    with LOCK:
        if account["funds"] < cost:
            return None
        account["funds"] -= cost
        LETTERS.append(cost)
        return "PL%06d" % len(LETTERS)


def send_letter(fields):
    """Checks and prices a letter given as the LetterEntity fields; takes it from the account."""
    errors = []
    account = account_of(fields.get("LOGINID"), fields.get("Password"))
    if account is None:
        errors.append(("101", "The login id or password is wrong"))
    for code, field, what in (("102", "ReceiverName", "receiver's name"),
                              ("103", "ReceiverAddressLine1", "first line of the address"),
                              ("104", "ReceiverAddressPostCode", "postcode")):
        if not fields.get(field, "").strip():
            errors.append((code, "The %s is missing" % what))
    chosen = zone(fields.get("Postage"))
    if chosen is None:
        errors.append(("105", "The postage chosen is not offered"))
    else:
        for code, field, items in (("106", "Paper", "papers"), ("107", "Envelope", "envelopes")):
            if find(chosen[items], fields.get(field)) is None:
                errors.append((code, "The %s chosen is not offered for this postage" % field.lower()))
        if number(fields.get("Extras") or "0") != 0 and find(chosen["extras"], fields.get("Extras")) is None:
            errors.append(("108", "The extras chosen are not offered for this postage"))
    try:
        pages = pdf_pages(base64.b64decode(fields.get("Base64Data", "").replace(" ", "+"), validate=True))
    except ValueError:
        pages = None
    if pages is None:
        errors.append(("109", "The letter is not a PDF"))
    reply = {"LetterTo": fields.get("ReceiverName", ""), "Errors": errors}
    if errors:
        reply["Status"] = "Not sent"
        return reply
    cost = total(fields["Postage"], fields["Paper"], pages, fields.get("Extras") or "0", fields["Envelope"])
    letter_id = charge(account, cost)
    if letter_id is None:
        errors.append(("110", "There are not enough funds in the account"))
        reply["Status"] = "Not sent"
        return reply
    reply.update(LetterID=letter_id, LetterCost=money(cost), FundsLeft=money(account["funds"]), Status="Queued for printing")
    return reply


def letter_reply_xml(reply):
    inner = "".join("<%s>%s</%s>" % (key, escape(reply[key]), key)
                    for key in ("LetterID", "LetterTo", "LetterCost", "FundsLeft", "Status") if key in reply)
    if reply["Errors"]:
        inner += "<Err>%s</Err>" % "".join("<errMessage code=%s>%s</errMessage>" % (quoteattr(code), escape(message))
                                           for code, message in reply["Errors"])
    return "<?xml version=\"1.0\"?><xmlFileReply>%s</xmlFileReply>" % inner


def upload(data):
    """Stores an uploaded PDF under a new GUID; gives (guid, pages), or None where it is no PDF."""
    pages = pdf_pages(data)
    if pages is None:
        return None
    guid = str(uuid.uuid4())
    with LOCK:
        UPLOADS[guid] = pages
    return guid, pages


def multipart_file(body, content_type):
    """The content of the file part of a multipart/form-data body."""
    boundary = content_type.partition("boundary=")[2].strip('"').encode()
    for part in body.split(b"--" + boundary):
        head, separator, content = part.partition(b"\r\n\r\n")
        if separator and b"filename=" in head:
            return content[:-2] if content.endswith(b"\r\n") else content
    return b""


def soap_fault(message):
    return 500, ("<s:Fault><faultcode>s:Client</faultcode><faultstring xml:lang=\"en-GB\">%s</faultstring></s:Fault>"
                 % escape(message))


def submit_letter(letter, account):
    """Checks and prices a LetterForPosting from its uploaded files; gives the LetterForPostingResult's members."""
    errors = [] if account else ["The login id or password is wrong"]
    guids = [guid.text or "" for guid in letter.iterfind("{%s}FileAttachementGUIDs/{%s}string" % (API, ARRAYS))]
    if not guids:
        errors.append("No file is attached")
    errors += ["No uploaded file has the GUID %s" % guid for guid in guids if guid not in UPLOADS]
    if not letter.findtext("{%s}Addresses/{%s}AddressForPosting/{%s}Addressee_Name" % (API, API, API), "").strip():
        errors.append("The first address has no name")
    letter_id, cost = None, Decimal(0)
    if not errors:
        priced_as = DATA["soapLetter"]
        cost = total(priced_as["zone"], priced_as["paper"], sum(UPLOADS[guid] for guid in guids), 0, priced_as["envelope"])
        letter_id = charge(account, cost)
        if letter_id is None:
            errors.append("There are not enough funds in the account")
            cost = Decimal(0)
    members = "<CostOfLetter>%s</CostOfLetter>" % money(cost)
    members += "<ErrorMessages xmlns:b=\"%s\">%s</ErrorMessages>" % (
        ARRAYS, "".join("<b:string>%s</b:string>" % escape(error) for error in errors))
    members += "<FundsLeftInYourAccount>%s</FundsLeftInYourAccount>" % money(account["funds"] if account else Decimal(0))
    if letter_id:
        members += "<LetterId>%s</LetterId>" % letter_id
    return members + "<Status>%s</Status>" % ("Not sent" if errors else "Queued for printing")


def soap(action, body):
    """(status, body of the envelope) for one operation of the SOAP service ILetterCustomerAPI."""
    operation = ET.fromstring(body).find("{%s}Body" % SOAP)[0]
    name = action.strip('"').rpartition("/")[2]
    account = account_of(operation.findtext("{%s}username" % API), operation.findtext("{%s}password" % API))
    if name == "Alive":
        result = "<AliveResult>true</AliveResult>"
    elif name == "AuthenticateUser":
        if account is None:
            return soap_fault("The login id or password is wrong")
        result = ""
    elif name == "UploadDocument":
        if account is None:
            return soap_fault("The login id or password is wrong")
        filename = operation.findtext("{%s}filename" % API, "")
        stored = upload(base64.b64decode(operation.findtext("{%s}fileContent" % API, "")))
        guid = stored[0] if stored else str(uuid.UUID(int=0))
        result = ("<UploadDocumentResult><ID>%d</ID><filename>%s</filename><guid>%s</guid><wasUploaded>%s</wasUploaded>"
                  "</UploadDocumentResult>" % (len(UPLOADS) if stored else 0, escape(filename), guid,
                                               "true" if stored else "false"))
    elif name == "SendSubmitLetterForPosting":
        letter = operation.find("{%s}letterForPosting" % API)
        result = "<%sResult>%s</%sResult>" % (name, submit_letter(letter, account), name)
    else:
        return soap_fault("No operation %s" % name)
    return 200, "<%sResponse xmlns=\"%s\">%s</%sResponse>" % (name, API, result, name)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, status, text, content_type="text/xml; charset=utf-8"):
        body = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        url = urlsplit(self.path)
        path = url.path.lower()
        if path == "/datagetpostage.asp":
            form = parse_qs(body.decode("utf-8"), keep_blank_values=True)
            args = form.get("str", [""])[0].split(",")
            result = postage(form.get("method", [""])[0], args)
            if result is None:
                return self.answer(404, "No match for %s" % ",".join(args), "text/plain")
            return self.answer(200, result, "text/xml" if result.startswith("<") else "text/plain")
        if path == "/remote/filepostmulti.asp":
            try:
                root = ET.fromstring(body)
            except ET.ParseError as error:
                return self.answer(400, "The letter is not XML: %s" % error, "text/plain")
            return self.answer(200, letter_reply_xml(send_letter({child.tag: child.text or "" for child in root})))
        if path == "/remote/clienttalkmulti.asp":
            form = {key: values[0] for key, values in parse_qs(body.decode("utf-8"), keep_blank_values=True).items()}
            if form.get("cmd") != "SendLetter":
                return self.answer(400, "Unknown command", "text/plain")
            reply = send_letter(form)
            if reply["Errors"]:
                return self.answer(400, "\n".join("%s: %s" % error for error in reply["Errors"]), "text/plain")
            return self.answer(200, letter_reply_xml(reply))
        if path == "/uploadfileapi.aspx":
            stored = upload(multipart_file(body, self.headers.get("Content-Type", "")))
            if stored is None:
                return self.answer(200, "The file is not a PDF", "text/plain")
            return self.answer(200, "{\"fileGuid\":\"%s\",\"pages\":%d}" % stored, "application/json")
        if path == "/lettercustomerapi.svc":
            status, inner = soap(self.headers.get("SOAPAction", ""), body)
            return self.answer(status, "<s:Envelope xmlns:s=\"%s\"><s:Body>%s</s:Body></s:Envelope>" % (SOAP, inner))
        return self.answer(404, "Not found", "text/plain")


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else PORT), Handler)
    print("postal-letters stand-in on http://127.0.0.1:%d" % server.server_port, flush=True)
    server.serve_forever()
